using System.ServiceModel;

namespace NBioServicex64
{
    [ServiceContract]
    public interface INBioSrvx64
    {
        /// <summary>
        /// Lê o dedo no scanner e devolve-o como FIR em texto, ou null sem dedo.
        /// </summary>
        [OperationContract]
        string Capture();

        /// <summary>
        /// Lê o dedo no scanner e diz se corresponde ao FIR dado.
        /// </summary>
        [OperationContract]
        bool Verify(string textFIR);
    }
}
