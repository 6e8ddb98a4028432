/*
 * Registers the service with Windows at install time. RunInstaller lets install tools find this
 * class, and the two installers it adds set the process account and the service's name, display
 * name and start mode.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using AppControl;

namespace WorkflowAppControlService.WinDesktop
{
    [RunInstaller(true)]
    public class WorkflowAppControlInstaller : Installer
    {
        private IContainer components = null;

        #region Public Constructors

        public WorkflowAppControlInstaller()
        {
            #region ServiceProcessInstaller
            ServiceProcessInstaller serviceProcessInstaller = new ServiceProcessInstaller();
            // LocalService is a built-in account, so no user name or password is supplied. The
            // service's registry and log access therefore depend on that account's rights.
            serviceProcessInstaller.Account = ServiceAccount.LocalService;
            serviceProcessInstaller.Password = null;
            serviceProcessInstaller.Username = null;

            #endregion

            #region ServiceInstaller

            ServiceInstaller serviceInstaller = new ServiceInstaller();
            serviceInstaller.DisplayName = "Contoso Workflow Application Controller";
            // Must equal the ServiceName set in WorkflowAppControl's constructor so that the
            // installed entry matches the running service.
            serviceInstaller.ServiceName = "WorkflowAppControl";
            serviceInstaller.StartType = ServiceStartMode.Automatic;

            #endregion

            #region Setteing Install

            Installers.Add(serviceProcessInstaller);
            Installers.Add(serviceInstaller);

            #endregion
        }
        #endregion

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
            components = new Container();
        }
    }
}
