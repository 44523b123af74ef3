using System.Configuration.Install;
using System.ServiceModel;
using System.ServiceProcess;
using NBioServicex64;


namespace NBiox64Host
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new NBioService() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
