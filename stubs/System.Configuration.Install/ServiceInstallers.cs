// Stand-in for the .NET Framework ServiceInstaller, ServiceProcessInstaller and ServiceAccount: the settings a service declares for its installation.
using System.Configuration.Install;

namespace System.ServiceProcess
{
    public enum ServiceAccount
    {
        LocalService = 0,
        NetworkService = 1,
        LocalSystem = 2,
        User = 3,
    }

    public class ServiceProcessInstaller : Installer
    {
        public ServiceAccount Account { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class ServiceInstaller : Installer
    {
        public string DisplayName { get; set; }
        public string ServiceName { get; set; }
        public ServiceStartMode StartType { get; set; }
    }
}
