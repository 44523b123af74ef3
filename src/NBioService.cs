/*
 * Runs as a Windows service that hosts the NBioSrvx64 implementation of INBioSrvx64 over net.tcp.
 * OnStart first calls ReadConfig, which may replace the default host name "localhost" with a value
 * from an XML file under the common application data folder. It then builds the endpoint address
 * from that name, sets single-call concurrency on the service behavior and opens the host. Start
 * messages and failures go to the Application event log, and OnStop closes the host opened in
 * OnStart.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.ServiceModel;
using NBioServicex64;
using System.Xml;

namespace NBiox64Host
{
    public partial class NBioService : ServiceBase
    {
        ServiceHost host;
        string mvHostName = "localhost";
        System.Diagnostics.EventLog ev = new System.Diagnostics.EventLog("Application", ".", "NBiox64Service");

        public NBioService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            ev.Source = "NBiox64Service";

            ReadConfig();

            host = new ServiceHost(typeof(NBioSrvx64), new Uri(string.Format("net.tcp://{0}/NBioService", mvHostName)));
            NetTcpBinding nb = new NetTcpBinding(SecurityMode.None, false);
            // A session that receives no messages is kept for up to 23 h 59 min 59 s instead of
            // the binding's shorter default.
            nb.ReceiveTimeout = new TimeSpan(23, 59, 59);
            host.AddServiceEndpoint(typeof(INBioSrvx64), nb, new Uri(string.Format("net.tcp://{0}/NBioService", mvHostName)),new Uri(string.Format("net.tcp://{0}/NBioService", mvHostName)));
            try
            {
                for (int i = 0; i < host.Description.Behaviors.Count; i++)
                {
                    // Single concurrency makes WCF handle one call at a time per service instance;
                    // any failure here is only logged, and startup continues.
                    if (host.Description.Behaviors[i].GetType() == typeof(ServiceBehaviorAttribute))
                    {
                        ServiceBehaviorAttribute sb = (ServiceBehaviorAttribute)host.Description.Behaviors[i];
                        sb.ConcurrencyMode = ConcurrencyMode.Single;
                    }
                }
            }
            catch (Exception ex)
            {
                ev.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error, 100);
            }
            try
            {
                host.Open();
                ev.WriteEntry(string.Format("Serviço NBiox64 a correr em {0} pronto para conecções", mvHostName), System.Diagnostics.EventLogEntryType.Information, 0);
            }
            catch (Exception ex)
            {
                ev.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error, 0);
                // Rethrowing makes the service start fail instead of running with no open host.
                throw;
            }
        }

        protected override void OnStop()
        {
            host.Close();
        }

        private void ReadConfig()
        {
            XmlTextReader xml = null;
            try
            {
                string mAppConfig = string.Format("{0}\\jalridor\\nbioservice", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                xml = new XmlTextReader(string.Format("{0}\\NBioServiceConfig.xml", mAppConfig));
                xml.XmlResolver = null;
                // Only the first element named HostName is read. If the file is missing or
                // malformed, the exception is swallowed and mvHostName stays "localhost".
                while (xml.Read())
                {
                    if (xml.LocalName == "HostName")
                    {
                        mvHostName = xml.ReadElementString();
                        break;
                    }
                }
            }
            catch { }
            finally
            {
                if (xml != null)
                {
                    xml.Close();
                }
            }
        }
    }
}
