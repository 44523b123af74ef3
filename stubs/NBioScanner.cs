// Stand-in do scanner de impressões digitais e do SDK NBioBSP, que estas máquinas não têm.
// O dedo no scanner é o ficheiro que a variável de ambiente NBIO_FINGER indica;
// sem a variável ou sem o ficheiro não há dedo.
using System;
using System.IO;

namespace NBioServicex64
{
    public static class NBioScanner
    {
        /// <summary>
        /// Captura o dedo como FIR em texto (os bytes do ficheiro em Base64), ou null sem dedo.
        /// </summary>
        public static string Capture()
        {
            string mFile = Environment.GetEnvironmentVariable("NBIO_FINGER");
            if (string.IsNullOrEmpty(mFile) || !File.Exists(mFile))
            {
                return null;
            }
            return Convert.ToBase64String(File.ReadAllBytes(mFile));
        }

        /// <summary>
        /// Dois FIR correspondem quando são iguais.
        /// </summary>
        public static bool Match(string mFIR1, string mFIR2)
        {
            return mFIR1 == mFIR2;
        }
    }
}
