/*
 * Starts a notifier process. The process takes a slot in a named system semaphore, launches the
 * companion executable from its own folder with -nodisplay, and sends one request over the
 * RequestCommand pipe. That request is a workflow start when the command line names a workflow
 * file, and a push scan otherwise. Only the process that created the semaphore listens for notify
 * events and keeps running. Every later process sends its request and shuts down.
 */
using Elravo.UI.Shared.Wpf;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Reflection;
using System.Windows.Threading;
using Elravo.Notifier.Wpf.ViewModel.Util;

namespace Elravo.Notifier.Wpf
{   
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App() {
            var createdNew = false;
            // createdNew is true only in the process that created the semaphore. Both counts are
            // maxDisplayCount, so WaitOne takes one of 1000 slots and blocks only when all of them
            // are held.
            this.semaphore = new System.Threading.Semaphore(maxDisplayCount, maxDisplayCount, semaphoreName, out createdNew);
            this.semaphore.WaitOne();
            // The same flag decides in ShutdownIfNeeded whether this process exits.
            if(createdNew)
                NotifyEventManager.Initialize(SHCPipeName.NotifyEvent);


            String executablePath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).ToString();
            try {
                // Show Notifier UI even though the analyzer has not existed.
                Process.Start(Path.Combine(executablePath, executableIPSExeName), "-nodisplay");

                var pushworkflow = false;
                // pushworkflow becomes true only when -Workflow appears among the arguments.
                var filePath = GetWorkflowFile(ref pushworkflow);

                if(filePath == null) {
                    RequestPushScanToNamedPipe();
                }else {
                    RequestWorkflow(filePath, pushworkflow);
                }
            }
            catch {
                // No command ID exists yet when the launch or a send throws, so a fresh GUID
                // identifies the error report.
                App.RequestSHCError(Guid.NewGuid().ToString());
            }
            // Runs after the request so that a non-first process waits for any error task queued
            // above before it shuts down.
            ShutdownIfNeeded(createdNew);
        }

        /// <summary>
        /// Scans the raw arguments, including the executable path at index 0. It returns the
        /// argument after -Workflow (case-insensitive), which also sets pushWorkflow, or else the
        /// first argument whose extension is exactly .workflow (ordinal). For example, "app.exe
        /// -workflow a.txt" gives a.txt with pushWorkflow true, and "app.exe b.workflow" gives
        /// b.workflow with it false. It returns null when nothing matches or reading the arguments
        /// throws.
        /// </summary>
        private string GetWorkflowFile(ref bool pushWorkflow)
        {
            try
            {
                var nextIsFilePath = false;
                foreach (string arg in System.Environment.GetCommandLineArgs())
                {
                    if (nextIsFilePath)
                    {
                        return arg;
                    }

                    nextIsFilePath = false;

                    if (String.Equals("-Workflow", arg, StringComparison.InvariantCultureIgnoreCase))
                    {
                        pushWorkflow = true;
                        nextIsFilePath = true;
                        continue;
                    }

                    var ext = Path.GetExtension(arg);
                    if (!string.IsNullOrEmpty(ext) && ext.Equals(".workflow"))
                    {
                        return arg;
                    }
                }
                return null;

            }
            catch
            {
                return null;
            }
        }

        private void ShutdownIfNeeded(bool createdNew) {
            if (!createdNew) {
                if (pendingErrorRequest != null)
                    Task.WaitAny(pendingErrorRequest);
                this.Shutdown();
            }
        }

        private static void RequestPushScanToNamedPipe() {
            PushScanCommand pushScanCommand = CreatePushScanCommand(CommandLineArgsMgr.GetCommandLineArgs());

            var namedPipeData = new SHCNamedPipeDataObject {
                DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScan,
                Data = PushScanCommand.Serialize(pushScanCommand)
            };

            var client = new Elravo.UI.Shared.Wpf.SHCNamedPipeClient(SHCPipeName.RequestCommand);
            // .Result blocks until the pipe returns a code. Any nonzero code is reported under
            // this command's ID.
            var code = client.SendDataObject(namedPipeData).Result;
            if (code != 0) {
                App.RequestSHCError(pushScanCommand.ID);
            }
        }

        private static void RequestWorkflow(string filePath, bool isPushWorkflow) {

            var dataType =  isPushWorkflow
                            ? SHCNamedPipeDataObject.SHCNamedPipeDataType.PushWorkflow
                            : SHCNamedPipeDataObject.SHCNamedPipeDataType.Workflow;

            // Both workflow kinds send a Start command whose Param is the file path; only the pipe
            // data type differs.
            SendReauestData(new RequestCommand<string>() { Command = RequestCommand<string>.CommandType.Start, Param = filePath }, dataType);
        }

        /// <summary>
        /// Serializes the command, tags it with the given data type and sends it synchronously on
        /// the RequestCommand pipe.
        /// </summary>
        private static void SendReauestData<type>(RequestCommand<type> data, 
            SHCNamedPipeDataObject.SHCNamedPipeDataType dataType) {

            var namedPipeData = new SHCNamedPipeDataObject {
                DataType = (int)dataType,
                Data = RequestCommand<type>.Serialize(data)
            };

            var client = new Elravo.UI.Shared.Wpf.SHCNamedPipeClient(SHCPipeName.RequestCommand);
            var code = client.SendDataObject(namedPipeData).Result;
            if (code != 0) {
                App.RequestSHCError(data.ID);
            }
        }

        /// <summary>
        /// Did not succeed in start analyzer app.
        /// 
        /// If this method is called ,  PopUp Information do not show because this analyzer notifer does not start recieveing.
        /// At last, this analyzer issues closing request to notifer.
        /// </summary>
        public static void RequestSHCError(string id) {
            // The report is sent from a pool thread after a 5 s pause. Each call replaces the
            // stored task, so ShutdownIfNeeded waits only for the latest one.
            pendingErrorRequest = Task.Run(() => {
                System.Threading.Thread.Sleep(5000);
                ErrorRequestManager.RequestSHCError(id);
            }
            );
        }

        /// <summary>
        /// For example, Device dev1 and Event evt give "/StiDevice:dev1 /StiEvent:evt".
        /// </summary>
        private static PushScanCommand CreatePushScanCommand(CommandLineArgs args) {
            return new PushScanCommand() {
                ID = Guid.NewGuid().ToString(),
                Command = PushScanCommand.CommandType.StartScan,
                Option = String.Format("/StiDevice:{0} /StiEvent:{1}",
                                        args.Device, args.Event)
            };
        }

        protected override void OnExit(ExitEventArgs e) {
            Cleanup();
            base.OnExit(e);
        }

        protected override void OnStartup(StartupEventArgs e) {
            Initialize();
            base.OnStartup(e);
        }

        private void Initialize() {
            DispatcherUnhandledException += Application_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        /// <summary>
        /// Called from OnExit and from both unhandled-exception handlers; it returns the semaphore
        /// slot taken in the constructor.
        /// </summary>
        private void Cleanup() {
            DispatcherUnhandledException -= Application_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            NotifyEventManager.Terminate();
            semaphore.Release();
        }

        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e) {
            Cleanup();
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            Cleanup();
        }

        private static readonly string executableIPSExeName = "Example iPrint&Scan.exe";
        private static readonly string semaphoreName = "NotifierSemaphore";
        private static readonly int maxDisplayCount = 1000;
        private System.Threading.Semaphore semaphore;
        private static Task pendingErrorRequest;
    }
}
