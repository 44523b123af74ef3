/*
 * Registers the executable as an automatically started Windows service under the LocalSystem
 * account, together with an Application event log source. RunInstaller(true) lets the .NET
 * installer tool find and run this class.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;
using System.ComponentModel;
using System.Diagnostics;

namespace NBiox64Host
{
    [RunInstaller(true)]
    public class x64Installer : Installer
    {
        private System.ComponentModel.IContainer components = null;
        private ServiceProcessInstaller serviceProcessInstaller1;
        private ServiceInstaller serviceInstaller1;
        private EventLogInstaller eventLogInstaller1;

        public x64Installer()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new ServiceProcessInstaller();
            this.serviceInstaller1 = new ServiceInstaller();
            this.eventLogInstaller1 = new EventLogInstaller();

            this.serviceProcessInstaller1.Account = ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;

            this.serviceInstaller1.Description = "Jalridor NBioBSP Service";
            this.serviceInstaller1.DisplayName = "ENBiox64Host";
            this.serviceInstaller1.ServiceName = "NBiox64Host";
            this.serviceInstaller1.StartType = ServiceStartMode.Automatic;

            this.eventLogInstaller1.CategoryCount = 0;
            this.eventLogInstaller1.CategoryResourceFile = null;
            this.eventLogInstaller1.Log = "Application";
            this.eventLogInstaller1.MessageResourceFile = null;
            this.eventLogInstaller1.ParameterResourceFile = null;
            this.eventLogInstaller1.Source = "NBiox64Host";

            this.Installers.AddRange(new Installer[] {
                this.serviceProcessInstaller1,
                this.eventLogInstaller1,
                this.serviceInstaller1});
        }
    }
}
