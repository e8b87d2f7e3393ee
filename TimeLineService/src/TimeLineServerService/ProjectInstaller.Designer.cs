namespace TimeLineServerService
{
    partial class ProjectInstaller
    {
        private System.ServiceProcess.ServiceProcessInstaller TimeLineServerServiceProcessInstaller;
        private System.ServiceProcess.ServiceInstaller TimeLineServerServiceInstaller;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Normal Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TimeLineServerServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();

            this.TimeLineServerServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // TimeLineServerServiceProcessInstaller
            // 
            this.TimeLineServerServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.TimeLineServerServiceProcessInstaller.Password = null;
            this.TimeLineServerServiceProcessInstaller.Username = null;
            // 
            // TimeLineServerServiceInstaller
            // 
            this.TimeLineServerServiceInstaller.ServiceName = "ASM300 Time Line Service";
            this.TimeLineServerServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.TimeLineServerServiceProcessInstaller,
            this.TimeLineServerServiceInstaller});
        }

        #endregion
    }
}
