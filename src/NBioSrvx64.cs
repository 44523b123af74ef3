/*
 * Implements the contract on top of NBioScanner; Verify captures the finger first and returns
 * false without matching when none is present.
 */
namespace NBioServicex64
{
    public class NBioSrvx64 : INBioSrvx64
    {
        public string Capture()
        {
            return NBioScanner.Capture();
        }

        public bool Verify(string textFIR)
        {
            string mFIR = NBioScanner.Capture();
            if (mFIR == null)
            {
                return false;
            }
            return NBioScanner.Match(mFIR, textFIR);
        }
    }
}
