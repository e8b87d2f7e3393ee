/*
 * Registers the service with the installer: InitializeComponent creates a process installer that
 * runs under the LocalSystem account and a service installer with automatic start, then adds both
 * to Installers so they are installed together.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace TimeLineServerService
{
    /// <summary>
    /// RunInstaller(true) lets installation tools such as InstallUtil find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private ServiceProcessInstaller TimeLineServerServiceProcessInstaller;
        private ServiceInstaller TimeLineServerServiceInstaller;
        private IContainer components = null;

        public ProjectInstaller()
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
            this.TimeLineServerServiceProcessInstaller = new ServiceProcessInstaller();
            this.TimeLineServerServiceInstaller = new ServiceInstaller();

            this.TimeLineServerServiceProcessInstaller.Account = ServiceAccount.LocalSystem;
            this.TimeLineServerServiceProcessInstaller.Password = null;
            this.TimeLineServerServiceProcessInstaller.Username = null;

            this.TimeLineServerServiceInstaller.ServiceName = "ASM200 Time Line Service";
            this.TimeLineServerServiceInstaller.StartType = ServiceStartMode.Automatic;
            this.Installers.AddRange(new Installer[] { this.TimeLineServerServiceProcessInstaller, 
                                                       this.TimeLineServerServiceInstaller });
        }

    }
}
