/*
 * Registers the service's implementations in DIContainer, and registers the logger object passed
 * in as the ILogger. DoSetUp must run before any class that resolves a dependency in its
 * constructor, such as ConnectionInfoManager or ServerInfoSetter, is created. Program calls it
 * before starting the service.
 */
using Microsoft.Win32;
using AppControl;
using AppControl.InterService.Interface;
using AppControl.WinDesktop.Impl;
using WorkflowAppControlService.Interface;
using AppControl.Interface;
using WorkflowAppControlService.WinDesktop.Impl;
using USBAppControlService.WinDesktop.Impl;

namespace WorkflowAppControlService
{
    namespace WinDesktop
    {
        internal static class SetUp
        {
            internal static void DoSetUp(Impl.Logger logger)
            {
                DIContainer.Register<INamedPipeClientStreamFactory, NamedPipeClientFactoryOnWindows>();
                DIContainer.Register<INamedPipeServerStreamFactory, VerifyingNamedPipeServerFactory>();
                DIContainer.RegisterInstance<ILogger>(logger);
                DIContainer.Register<IAppLauncher, AppLauncher>();
                DIContainer.Register<IConnectionInfoManager, ConnectionInfoManager>();
                DIContainer.Register<IServerInfoSetter, WorkflowAppControlService.Impl.ServerInfoSetter>();
            }
        }
    }
}
