/*
 * Forwards scan and workflow requests over named pipes, and the first process stays running as the
 * notifier. The constructor takes a slot of a named semaphore that other processes can open. The
 * process that creates the semaphore starts the notification pipe server and the settings service,
 * while later processes forward their command line and then shut down. A forwarding process first
 * starts the companion executable, then sends a workflow or push-scan request, and schedules an
 * error report if that fails. Cleanup runs on exit or on an unhandled exception: it detaches the
 * handlers, stops the pipe server and returns the semaphore slot.
 */
using Elravo.Notifier.Wpf.Properties;
using Elravo.Notifier.Wpf.Service;
using Elravo.Notifier.Wpf.ViewModel.Util;
using Elravo.UI.Shared.Wpf;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// App.xaml about the interaction logic
    /// </summary>
    public partial class App : Application
    {
        private static readonly string executableIPSExeName = "BRARORIA iPrint&Scan.exe";
        private static readonly string semaphoreName = "NotifierSemaphore_ZX";
        /// <summary>
        /// Used as both the initial and the maximum count of the semaphore, so up to this many
        /// processes can hold a slot at once before WaitOne blocks.
        /// </summary>
        private static readonly int maxDisplayCount = 1000;

        public NotifierSettingService NotifierSettingService { get; private set; }

        private Semaphore semaphore;
        private const string workflowCmdArg = "-Workflow";

        public App()
        {
            // createdNew is true only for the process that creates the named semaphore, and it
            // decides which process initializes the pipe server and settings and which one shuts
            // down.
            semaphore = new Semaphore(maxDisplayCount, maxDisplayCount, semaphoreName, out bool createdNew);

            // Takes one slot for the life of the process; Cleanup releases it.
            semaphore.WaitOne();

            if (createdNew)
            {
                NotifyEventManager.Initialize("iPSNotifyEventPipe_ZX");

                NotifierSettingService = new NotifierSettingService();
            }

            // When the only argument is the executable path there is nothing to forward: the first
            // process keeps running as the notifier and any later one exits.
            if (Environment.GetCommandLineArgs().Count() < 2)
            {
                ShutdownIfNeeded(createdNew);
                return;
            }

            string dir = Directory.GetParent(Assembly.GetExecutingAssembly().Location).ToString();

            try
            {
                // The companion executable is started from this assembly's folder before any
                // request is sent; if it fails to start, the catch reports that like a failed
                // request.
                Process.Start(Path.Combine(dir, executableIPSExeName), "-nodisplay");
                bool pushWorkflow = false;
                string workflowPath = GetWorkflowFile(ref pushWorkflow);

                if (workflowPath == null)
                {
                    RequestPushScanToNamedPipe();
                }
                else
                {
                    RequestWorkflow(workflowPath, pushWorkflow);
                }
            }
            catch
            {
                RequestSHCError(Guid.NewGuid().ToString());
            }

            ShutdownIfNeeded(createdNew);
        }

        /// <summary>
        /// Walks every argument, including the executable path. '-Workflow' in any case sets
        /// pushWorkflow and returns the next argument; otherwise the first argument with extension
        /// '.workflow' is returned. 'app.exe -Workflow a.workflow' gives 'a.workflow' with
        /// pushWorkflow true, and 'app.exe b.workflow' gives 'b.workflow' with it false. A trailing
        /// '-Workflow' returns null but leaves pushWorkflow true, and any exception also yields
        /// null.
        /// </summary>
        private string GetWorkflowFile(ref bool pushWorkflow)
        {
            try
            {
                bool nextParam = false;
                foreach (var str in Environment.GetCommandLineArgs())
                {
                    if (nextParam)
                    {
                        return str;
                    }

                    nextParam = false;

                    if (string.Equals(workflowCmdArg, str, StringComparison.InvariantCultureIgnoreCase))
                    {
                        pushWorkflow = true;
                        nextParam = true;
                        continue;
                    }

                    // string.Equals here is ordinal and case-sensitive, so '.WORKFLOW' does not
                    // match, unlike the switch above.
                    if (Path.GetExtension(str) is string ext && !string.IsNullOrEmpty(ext) && ext.Equals(".workflow"))
                    {
                        return str;
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        private void ShutdownIfNeeded(bool createdNew)
        {
            if (!createdNew)
            {
                Shutdown();
            }
        }

        /// <summary>
        /// Blocks on the send result; any non-zero result schedules an error report under the new
        /// command's ID.
        /// </summary>
        private static void RequestPushScanToNamedPipe()
        {
            PushScanCommand command = CreatePushScanCommand(CommandLineArgsMgr.GetCommandLineArgs());
            SHCNamedPipeDataObject dataObj = new SHCNamedPipeDataObject() { DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScan, Data = PushScanCommand.Serialize(command) };
            var client = new SHCNamedPipeClient("iPSReceiveRequestCommandPipe_ZX", ".", 30000);

            if ((int)client.SendDataObject(dataObj).Result != 0)
            {
                RequestSHCError(command.ID);
            }
        }

        private static void RequestWorkflow(string filePath, bool isPushWorkflow)
        {
            SendReauestData(new RequestCommand<string>()
            {
                Command = RequestCommand<string>.CommandType.Start,
                Param = filePath
            },
            isPushWorkflow ? SHCNamedPipeDataObject.SHCNamedPipeDataType.SW_PushRequest : SHCNamedPipeDataObject.SHCNamedPipeDataType.SW_UserRequest);
        }

        private static void SendReauestData<type>(RequestCommand<type> data, SHCNamedPipeDataObject.SHCNamedPipeDataType dataType)
        {
            SHCNamedPipeDataObject dataObj = new SHCNamedPipeDataObject() { DataType = (int)dataType, Data = RequestCommand<type>.Serialize(data) };
            var client = new SHCNamedPipeClient("iPSReceiveRequestCommandPipe_ZX", ".", 30000);

            if ((Int32)client.SendDataObject(dataObj).Result != 0)
            {
                RequestSHCError(data.ID);
            }
        }

        /// <summary>
        /// The report is made after a 5000 ms wait on a foreground thread, which keeps the process
        /// alive until it finishes even after Shutdown.
        /// </summary>
        public static void RequestSHCError(String id)
        {
            new Thread(()=> {
                Thread.Sleep(5000);
                ErrorRequestManager.RequestSHCError(id);
            }) { IsBackground = false }.Start();
        }
        
        private static PushScanCommand CreatePushScanCommand(CommandLineArgs args)
        {
            PushScanCommand command = new PushScanCommand();
            command.ID = System.Guid.NewGuid().ToString();
            command.Command = PushScanCommand.CommandType.StartScan;
            // Device 'D1' and Event 'E2' give '/StiDevice:D1 /StiEvent:E2'.
            command.Option = string.Format("/StiDevice:{0} /StiEvent:{1}", args.Device, args.Event);

            return command;
        }

        protected override void OnExit(ExitEventArgs e)
        {
            Cleanup();

            base.OnExit(e);
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            Initialize();

            base.OnStartup(e);
        }

       /// <summary>
       /// Both handlers run Cleanup, so a crash still stops the pipe server and returns the
       /// semaphore slot.
       /// </summary>
       private void Initialize()
        {
            DispatcherUnhandledException += Application_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        private void Cleanup()
        {
            DispatcherUnhandledException -= Application_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;

            // It's necessary to terminate the named pipe server
            NotifyEventManager.Terminate();

            semaphore.Release();
        }

        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            Cleanup();
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Cleanup();
        }
    }
}
