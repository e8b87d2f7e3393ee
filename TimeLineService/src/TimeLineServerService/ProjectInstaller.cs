/*
 * Marked with RunInstaller(true) so installation tools pick it up; the constructor adds the
 * LocalSystem, automatic-start service installers.
 */
using System.Configuration.Install;
using System.ComponentModel;

namespace TimeLineServerService
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}
