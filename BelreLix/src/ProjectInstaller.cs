/*
 * Exposes the installers built in InitializeComponent to installation tools, which find this class
 * through RunInstaller(true).
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace BelreLix
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : System.Configuration.Install.Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}
