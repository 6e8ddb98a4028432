// The app's start (no App.xaml.cs was shipped), written from its callers: Setup (MvxWpfSetup with the Dispatcher and a
// presenter over MainWindow's BodyContentControl), RequestParser (the notifier's SHC requests), PushWorkflowManager (the
// workflow pipe), and WorkflowEventBase/WorkflowServicePlugin, which read the no-UI mutex.
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Wpf.Views.Presenters;
using Elravo.UI.PushWorkflow;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.PushScan;

namespace Elravo.UI.Wpf
{
    /// <summary>
    /// The Windows main app. "-nodisplay" (how the notifier starts it for a push scan or a workflow) runs it without
    /// its window while holding the no-UI mutex; one instance runs at a time.
    /// </summary>
    public partial class App : Application
    {
        private const string NoDisplayOption = "-nodisplay";
        private Mutex instanceMutex;
        private Mutex noUIMutex;

        /// <summary>
        /// Name of the mutex that a windowless (no-UI) instance holds while it runs.
        /// </summary>
        public static string GetNoUIApplicationMutexName()
        {
            return "ElravoUIWpfNoUIApplicationMutex";
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            this.instanceMutex = new Mutex(true, "ElravoUIWpfApplicationMutex", out bool createdNew);
            if (!createdNew)
            {
                this.instanceMutex.Dispose();
                this.instanceMutex = null;
                this.Shutdown();
                return;
            }

            bool noDisplay = e.Args.Any(a => string.Equals(a, NoDisplayOption, StringComparison.OrdinalIgnoreCase));
            if (noDisplay)
            {
                this.noUIMutex = new Mutex(true, GetNoUIApplicationMutexName());
            }
            this.ShutdownMode = noDisplay ? ShutdownMode.OnExplicitShutdown : ShutdownMode.OnMainWindowClose;

            var mainWindow = new MainWindow();
            this.MainWindow = mainWindow;
            var setup = new Setup(this.Dispatcher, new MvxSimpleWpfViewPresenter(mainWindow.Body));
            setup.Initialize();

            SHCNamedPipeServer.DataReceived += RequestParser.CommandRequestEvent;
            SHCNamedPipeServer.InitializeServer(SHCPipeName.RequestCommand);
            PushWorkflowManager.Instance.Initialize();

            Mvx.Resolve<IMvxAppStart>().Start();
            if (!noDisplay)
            {
                mainWindow.Show();
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            if (this.instanceMutex != null)
            {
                PushWorkflowManager.Instance.Terminate();
                SHCNamedPipeServer.TerminateServer();
                SHCNamedPipeServer.DataReceived -= RequestParser.CommandRequestEvent;
                this.noUIMutex?.ReleaseMutex();
                this.instanceMutex.ReleaseMutex();
            }
            base.OnExit(e);
        }
    }
}
