/*
 * Runs the notifier either as a tray-resident process or as a short-lived launcher that passes a
 * command-line request to the resident one. The constructor reads the arguments and takes a slot
 * of a machine-wide named semaphore. The process that created the semaphore stays resident; any
 * later process sends a push-scan, workflow or button-workflow request over a named pipe and shuts
 * down. The resident process then checks ApplicationAuthenticator in OnStartup, and Initialize
 * wires the relay callbacks, the gRPC host, the device-status subscription that drives the notify
 * balloon, and the daily update checks. Background callbacks change the UI through the application
 * dispatcher, and Cleanup releases the semaphore slot and the notify pipe.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using MyLogger = Elravo.Common.Log.LogOutput;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.Device;
using Elravo.Libraries.Windows;
using Elravo.Notifier.Wpf.Service;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Services;
using Elravo.UI.Shared.Wpf;
using Elravo.Libraries.Common.Umbrella;
using Elravo.Notifier.Wpf.ViewModel.Util;
using Elravo.Notifier.Wpf.View;
using Function = Elravo.Functions.Device;
using DeviceStatusManager = Elravo.Notifier.Wpf.Service.DeviceStatusManager;
using Elravo.Notifier.Services.DeviceManagement;
using System.Xml;
using Microsoft.Win32;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Elravo.UI.Grpc;
using System.Diagnostics;
using Prism.Unity;
using Prism.Ioc;
using Prism.Mvvm;
using Microsoft.Extensions.Configuration;
using Elravo.Functions;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : PrismApplication
    {
        private static readonly string executableIPSExeName = "Example iPrint&Scan.exe";
        public Elravo.Notifier.Wpf.Service.CurrentDeviceService currentDeviceService;
        public Elravo.Notifier.Services.DeviceManagement.DeviceManagementService deviceManagementService;
        public Elravo.Notifier.Services.OperationRelayService operationRelayService;
        internal QueryService queryService;
        internal DeviceStatusManager deviceStatusManager;
        /// <summary>
        /// Created together with the App, not in Initialize. The query-service injector writes each
        /// result's status XML, model name, address and serial number into this same instance,
        /// which the gRPC host serves.
        /// </summary>
        public Elravo.Notifier.Services.DeviceStatus.DeviceStatusService deviceStatusTxservice = new Services.DeviceStatus.DeviceStatusService();
        internal BrYNSvcActivatorService brYNSvcActivatorService;
        internal PrintFinishNotifyService printFinishNotifyService;
        internal Elravo.Notifier.Wpf.NotifyBalloon notifyBalloon;
        internal IOfferingCapabilityRequestService offeringCapabilityRequestService;
        internal OfferingUpdateService offeringUpdateService;
        internal GetMonthlyAvgCountService getMonthlyAvgCountService;
        private GrpcServer grpcServer;
        /// <summary>
        /// Handed to the gRPC host as a singleton along with the relay and status services, so the
        /// mapped endpoint shares this instance's state.
        /// </summary>
        public Elravo.Notifier.Services.AppSetting.AppSettingsService appSettingService = new Services.AppSetting.AppSettingsService();
        /// <summary>
        /// Holds one slot of the named semaphore from the constructor until Cleanup releases it.
        /// Whether this process created the semaphore decides whether it stays resident.
        /// </summary>
        private Semaphore semaphore = null;
        private System.Speech.Synthesis.SpeechSynthesizer speechSynthesizer = new System.Speech.Synthesis.SpeechSynthesizer();
        private static readonly string semaphoreName = "NotifierSemaphore";
        /// <summary>
        /// Used as both the initial and the maximum count, so WaitOne blocks only once 1000 holders
        /// exist. Creating the semaphore, not the count, is what marks the first process.
        /// </summary>
        private static readonly int maxDisplayCount = 1000;
        /// <summary>
        /// Holds the most recent delayed error report. ShutdownIfNeeded waits on it, so a
        /// short-lived process does not exit before the report goes out.
        /// </summary>
        private static Task pendingErrorRequest;
        private const string workflowCmdArg = "-Workflow";
        private const string fromStartUpCmdArg = "--Startup";
        private const string fromInstallerCmdArg = "--LaunchWithDesktop";
        /// <summary>
        /// Get-only, so it is assigned only in the constructor. It asks LaunchIpsDesktop to start
        /// the desktop application once initialization runs.
        /// </summary>
        private bool LaunchDesktop { get; }
        /// <summary>
        /// Set by the installer switch. OnStartup reads it to wait for authentication instead of
        /// shutting down.
        /// </summary>
        private bool LaunchFromInstaller { get; set; } = false;

        /// <summary>
        /// Assigned first in the constructor so the switch handling can read CanResidentOnStartup,
        /// then replaced with a new instance in Initialize.
        /// </summary>
        public Service.MonitorSettingService MonitorSettingService { get; private set; }
        // the tray window, the balloon and the tray menu (051) read the notifier's settings under this name
        public Service.NotifierSettingService NotifierSettingService => MonitorSettingService;

        public App()
        {
            // When this check says the executable must not run, the process is asked to exit with
            // the NotExecutable code and the rest of the constructor is skipped.
            var abort = Elravo.UI.Shared.Wpf.Service.ExecuteCheckService.HaveToAbort();
            if (abort)
            {
                Shutdown((int)Elravo.UI.Shared.Wpf.Service.ExecuteCheckService.ExitCode.NotExecutable);
                return;
            }

            // Element 0 is the executable path, so a launch with no arguments gives a list of one.
            // Handled switches are removed from this copy only, not from the process arguments.
            var arg = Environment.GetCommandLineArgs().ToList();
            StringBuilder logstr = new StringBuilder();
            foreach (var s in arg)
            {
                // Each argument is bracketed for the log. For example, app.exe --Startup is logged
                // as "[app.exe] [--Startup] ".
                logstr.Append($"[{s}] ");
            }
            Setup.InitializeLogOutput(logstr.ToString());

           
            // Registered before the container is initialized, then resolved a few lines below to
            // handle the desktop-related switches.
            Elravo.Common.DI.RDI.RegisterType<IIPSProcessControlService, Elravo.UI.Wpf.Services.IPSProcessControlService>();
            MonitorSettingService = new Service.MonitorSettingService();
            Setup.InitializeIoc();
            
            MyLogger.LogWriteAsync(MyLogger.Event.BfInfo, "In App()", 1);
            var processControlService = RDI.Resolve<IIPSProcessControlService>();


            #region remove iPSMonitorArgs.
            // Only the first matching switch is handled, tested in this order: the desktop switch,
            // then --Startup, then --LaunchWithDesktop. The test is a case-insensitive substring
            // match, while Remove drops only an element equal to the exact switch text.
            if (arg.Any(a => a.Contains(processControlService.GetFromDesktopArgs(), StringComparison.OrdinalIgnoreCase)))
            {
                arg.Remove(processControlService.GetFromDesktopArgs());
                // A launch from the desktop turns residency on, closes the running desktop, and
                // sets LaunchDesktop so the desktop is started again from this process later.
                MonitorSettingService.CanResidentOnStartup = true;
                MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Close iPS Desktop", 1);

                bool closeresult = processControlService.CloseDesktopFromMonitor();
                if (closeresult)
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Close iPS Desktop is done", 1);
                }
                else
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Close iPS Desktop isn't done", 1);
                }
                MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Open iPS Desktop", 1);
                LaunchDesktop = true;
            }
            else if (arg.Any(a => a.Contains(fromStartUpCmdArg, StringComparison.OrdinalIgnoreCase)))
            {
                arg.Remove(fromStartUpCmdArg);
                MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "--Startup is set", 1);
                // When the resident-on-startup setting is off, a --Startup launch exits here.
                if (MonitorSettingService?.CanResidentOnStartup == false)
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Can't resident by setting", 1);
                    Shutdown();
                }
                else
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Start resident", 1);
                }
            }
            else if (arg.Any(a => a.Contains(fromInstallerCmdArg, StringComparison.OrdinalIgnoreCase)))
            {
                // Recorded before the residency check, so OnStartup can still take the installer
                // path when authentication is missing.
                LaunchFromInstaller = true;
                arg.Remove(fromInstallerCmdArg);
                MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "--LaunchWithDesktop is set, Launch Desktop", 1);
                // With residency off, the installer launch starts the desktop without awaiting it
                // and exits. Otherwise the desktop start is left to LaunchIpsDesktop.
                if (MonitorSettingService?.CanResidentOnStartup == false)
                {
                    processControlService.StartDesktopFromMonitor(string.Empty).ConfigureAwait(false);
                    Shutdown();
                }
                else
                {
                    LaunchDesktop = true;
                }
            }
            #endregion

            // Resident 
            semaphore = new Semaphore(maxDisplayCount, maxDisplayCount, semaphoreName, out var createdNew);
            MyLogger.LogWriteAsync(MyLogger.Event.BfApi, $" Semaphore Result {semaphoreName} - {maxDisplayCount} : Created new {createdNew}", 1);
            // WaitOne takes one of the slots. createdNew is true only for the process that created
            // the named semaphore; that process becomes the resident one and owns the notify-event
            // pipe and the speech output.
            semaphore.WaitOne();
            if (createdNew)
            {
                NotifyEventManager.Initialize("iPSNotifyEventPipe");
                speechSynthesizer.SetOutputToDefaultAudioDevice();
            }
            else
            {
                // A later process never stays resident. It starts the desktop itself if a switch
                // asked for it, then clears the flag so nothing starts the desktop again.
                if (LaunchDesktop)
                {
                    processControlService.StartDesktopFromMonitor(string.Empty).ConfigureAwait(false);
                }
                LaunchDesktop = false;
            }

            // no command ending
            if (arg.Count() < 2)
            {
                // When only the executable path is left after switch removal, there is no request
                // to send. The first process keeps running and any later one exits.
                MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "No command line option", 1);
                ShutdownIfNeeded(createdNew);
                return;
            }

            MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Command line option are there", 1, null, MyLogger.ObjectContainer(Environment.GetCommandLineArgs().ToArray()));
            MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Start IPS:" + processControlService.GetDesktopPathFromMonitor(), 1);
            try
            {
                // The desktop is started with -nodisplay before the request is sent. Each request
                // below is waited on synchronously, so the process does not reach shutdown before
                // the request has been sent.
                Process.Start(processControlService.GetDesktopPathFromMonitor(),"-nodisplay");
                bool pushWorkflow = false;
                // A workflow file takes priority. Without one, button-registration arguments
                // select a button workflow, and otherwise a push scan is requested.
                string file = GetWorkflowFile(ref pushWorkflow);
                if (file == null)
                {
                    ButtonRegistrationCommandLineArgs cmd = CommandLineArgsMgr.GetButtonRegistrationCommandLineArgs();

                    if (cmd == null)
                    {
                        MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Start PushScan", 1);
                        RequestPushScanToNamedPipeAsync().Wait();
                    }
                    else
                    {
                        MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Start ButtonRegistration", 1);
                        RequestButtonWorkflowAsync(cmd).Wait();
                    }
                }
                else
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfApi, "Start Workflow", 1);
                    RequestWorkflowAsync(file, pushWorkflow).Wait();
                }
            }
            catch
            {
                // Any exception from starting the desktop or sending the request is reported as an
                // error under a new GUID, after the delay in RequestSHCError.
                RequestSHCError(Guid.NewGuid().ToString());
            }
            // Reached on every command path, so a later process exits only after its request and
            // any pending error report are done.
            ShutdownIfNeeded(createdNew);
        }

        /// <summary>
        /// Scans the process arguments in order and returns the first workflow path it finds. That
        /// is the argument after -Workflow, matched case-insensitively, which also sets
        /// pushWorkflow; or any argument whose extension is .workflow. For example, app.exe
        /// -Workflow a.xml returns a.xml with pushWorkflow true, and app.exe C:\jobs\b.workflow
        /// returns that path with pushWorkflow false. Returns null when nothing matches or when an
        /// exception is caught.
        /// </summary>
        private string GetWorkflowFile(ref bool pushWorkflow)
        {
            try
            {
                bool next = false;
                foreach (var arg in Environment.GetCommandLineArgs())
                {
                    if (next)
                    {
                        return arg;
                    }

                    // Resetting here means only the argument directly after -Workflow is taken.
                    // When -Workflow is the last argument, the loop ends, null is returned and
                    // pushWorkflow stays true.
                    next = false;
                    if (string.Equals(workflowCmdArg, arg, StringComparison.InvariantCultureIgnoreCase))
                    {
                        pushWorkflow = true;
                        next = true;
                    }
                    else
                    {
                        var ext = Path.GetExtension(arg);
                        // Equals here is an ordinal, case-sensitive comparison, so only the exact
                        // lowercase extension .workflow matches.
                        if (!string.IsNullOrEmpty(ext) && ext.Equals(".workflow"))
                        {
                            return arg;
                        }
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError, "Exception in GetWorkflowFile.", 8, null, MyLogger.ObjectContainer(e));
                return null;
            }
        }

        /// <summary>
        /// Only a process that did not create the semaphore shuts down. It first blocks on the
        /// latest error report so the delayed report is not lost when the process exits.
        /// </summary>
        private void ShutdownIfNeeded(bool createdNew)
        {
            try
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfApi, $"In ShutDownIfNeeded {createdNew}", 1);
                if (!createdNew)
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfApi, $" ShutDown {createdNew}", 1);
                    pendingErrorRequest?.Wait();
                    Shutdown();
                }
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError, "Exception in ShutdownIfNeeded.", 8, null, MyLogger.ObjectContainer(ex));
            }
        }

        /// <summary>
        /// Builds a push-scan command from the command-line device and event, wraps the serialized
        /// command in a pipe data object, and sends it to the receiver pipe. A status other than
        /// Success triggers a delayed error report under the command's ID. Exceptions are logged
        /// and not rethrown, so the caller's Wait returns normally.
        /// </summary>
        private static async Task RequestPushScanToNamedPipeAsync()
        {
            try
            {
                PushScanCommand command = CreatePushScanCommand(CommandLineArgsMgr.GetCommandLineArgs());
                var data = new SHCNamedPipeDataObject();
                data.DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanRequest;
                data.Data = PushScanCommand.Serialize(command);

                SHCNamedPipeClient namedPipe = new SHCNamedPipeClient("iPSReceiveRequestCommandPipe");
                var response = await namedPipe.SendDataObjectAsync(data).ConfigureAwait(false);
                if (response != SHCNamedPipeClient.RequestStatus.Success)
                {
                    // 5秒待ってiPSMonitorが起動するのを待つ。
                    RequestSHCError(command.ID);
                }
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in RequestPushScanToNamedPipeAsync.",
                MyLogger.LogLevelError, null, MyLogger.ObjectContainer(e));
            }
        }

        /// <summary>
        /// Sends a Start command carrying the workflow file path. The data type tells the receiver
        /// whether the path came from -Workflow (push workflow) or from a .workflow argument.
        /// </summary>
        private static async Task RequestWorkflowAsync(string filePath, bool isPushWorkflow)
        {
            try
            {
                await SendRequestDataAsync(new RequestCommand<string>()
                {
                    Command = RequestCommand<string>.CommandType.Start,
                    Param = filePath
                },
                isPushWorkflow ? SHCNamedPipeDataObject.SHCNamedPipeDataType.PushWorkflowRequest
                               : SHCNamedPipeDataObject.SHCNamedPipeDataType.WorkflowRequest).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in RequestWorkflowAsync.",
                MyLogger.LogLevelError, null, MyLogger.ObjectContainer(e));
            }
        }

        /// <summary>
        /// Copies the button number, device, serial number and network flag from the parsed
        /// arguments into a Start command, sent as a button-workflow request.
        /// </summary>
        private static async Task RequestButtonWorkflowAsync(ButtonRegistrationCommandLineArgs command)
        {
            try
            {
                ButtonWorkflowParam param = new ButtonWorkflowParam()
                {
                    ButtonNumber = command.ButtonNumber,
                    Device = command.Device,
                    SerialNumber = command.SerialNumber,
                    ViaNetwork = command.ViaNetwork
                };

                await SendRequestDataAsync( new RequestCommand<ButtonWorkflowParam> { Command = RequestCommand<ButtonWorkflowParam>.CommandType.Start, Param = param },
                    SHCNamedPipeDataObject.SHCNamedPipeDataType.ButtonWorkflow).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in RequestButtonWorkflowAsync.",
                MyLogger.LogLevelError, null, MyLogger.ObjectContainer(e));
            }
        }

        /// <summary>
        /// Shared send path for typed request commands. It serializes the command, tags it with the
        /// given data type, and sends it to the same receiver pipe the push scan uses. A status
        /// other than Success triggers an error report under the command's ID.
        /// </summary>
        private static async Task SendRequestDataAsync<T>(RequestCommand<T> data, SHCNamedPipeDataObject.SHCNamedPipeDataType dataType)
        {
            try
            {
                var dataObject = new SHCNamedPipeDataObject()
                {
                    DataType = (int)dataType,
                    Data = RequestCommand<T>.Serialize(data)
                };

                SHCNamedPipeClient namedPipe = new SHCNamedPipeClient("iPSReceiveRequestCommandPipe");
                var response = await namedPipe.SendDataObjectAsync(dataObject).ConfigureAwait(false);
                if (response != SHCNamedPipeClient.RequestStatus.Success)
                {
                    // 5秒待ってiPSMonitorが起動するのを待つ。
                    RequestSHCError(data.ID);
                }
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in SendRequestDataAsync.",
                MyLogger.LogLevelError, null, MyLogger.ObjectContainer(e));
            }
        }

        /// <summary>
        /// The five-second sleep runs on a pool thread, so the caller is never blocked; a process
        /// that exits at once waits for the report in ShutdownIfNeeded.
        /// </summary>
        public static void RequestSHCError(string id)
        {
            // Each call overwrites the stored task, so when several errors are reported in one
            // process, only the last one is waited on at shutdown.
            pendingErrorRequest = Task.Run(async () =>
            {
                try
                {
                    Thread.Sleep(5000);
                    await ErrorRequestManager.RequestSHCErrorAsync(id).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                    "Exception in RequestSHCError.",
                    MyLogger.LogLevelError, null, MyLogger.ObjectContainer(e));
                }
            });
        }

        /// <summary>
        /// The option string carries the parsed device and event: device X with event Y gives
        /// "/StiDevice:X /StiEvent:Y". A new GUID becomes the command ID. If an exception is
        /// caught, an empty command is returned and its ID is not assigned here.
        /// </summary>
        private static PushScanCommand CreatePushScanCommand(CommandLineArgs args)
        {
            try
            {
                return new PushScanCommand
                {
                    ID = Guid.NewGuid().ToString(),
                    Command = PushScanCommand.CommandType.StartScan,
                    Option = string.Format(
                    "/StiDevice:{0} /StiEvent:{1}", args.Device, args.Event)
                };
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in CreatePushScanCommand.", 
                MyLogger.LogLevelError, null, MyLogger.ObjectContainer(e));
                return new PushScanCommand();
            }
        }

        /// <summary>
        /// Cleanup runs before the base handler. An exception from either one is logged and not
        /// rethrown.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                Cleanup();
                base.OnExit(e);
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in OnExit.",
               MyLogger.LogLevelError, null, MyLogger.ObjectContainer(ex));
            }
        }

        /// <summary>
        /// Registers the authentication service, then reads the EULA and privacy-policy versions
        /// from display strings. A missing or non-numeric value parses as 0.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                Elravo.Common.DI.RDI.RegisterType<Elravo.UI.Core.Services.IApplicationAuthenticationService, Elravo.UI.Wpf.Services.ApplicationAuthenticationService>();

                int appEulaVersion = 0;
                int privacyPolicyVersion = 0;
                var displayStringService = new DisplayStringService();
                int.TryParse(displayStringService?.GetString("APP_EULA_VERSION") ?? "0", out appEulaVersion);
                int.TryParse(displayStringService?.GetString("APP_PRIVACYPOLICY_VERSION") ?? "0", out privacyPolicyVersion);
                // Without authentication, a normal launch shuts down. An installer launch starts
                // the desktop, then polls every five seconds, blocking the UI thread, until
                // authentication succeeds. Initialize follows this block whenever the method gets
                // past it.
                if (!ApplicationAuthenticator.IsAuthenticated(appEulaVersion, privacyPolicyVersion))
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfInfo,
                       $"Shutdown by NO Authentication : LaunchFromInstaller {LaunchFromInstaller}", 1);
                    if (!LaunchFromInstaller)
                    {
                        Shutdown();
                    }
                    else
                    {
                        // LaunchIpsDesktop returns false only when it catches an exception, so a
                        // launch that timed out still leads into the polling loop.
                        if (LaunchIpsDesktop())
                        {
                            while (!ApplicationAuthenticator.IsAuthenticated(appEulaVersion, privacyPolicyVersion))
                            {
                                Thread.Sleep(5000);
                            }
                        }
                        else
                        {
                            Shutdown();
                        }
                    }
                }

                Initialize();
                base.OnStartup(e);
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
               "Exception in OnStartup.",
               MyLogger.LogLevelError, null, MyLogger.ObjectContainer(ex));
            }
        }

        /// <summary>
        /// Does nothing unless LaunchDesktop is set. Otherwise it starts the desktop and polls once
        /// a second for it. From the 11th failed poll on, each poll starts the desktop again, and
        /// at the 21st it gives up after about 21 seconds. It returns true whether or not the
        /// desktop appeared, and false only when an exception is caught.
        /// </summary>
        private bool LaunchIpsDesktop()
        {
            try
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfTrace, $"Is Launch Desktop {LaunchDesktop}", 1);
                if (LaunchDesktop)
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfTrace, "Launch Desktop", 1);
                    var processControlService = RDI.Resolve<IIPSProcessControlService>();
                    // Result blocks the calling thread until the start call finishes. The returned
                    // value is only logged.
                    var result = processControlService?.StartDesktopFromMonitor(null).Result;
                    int count = 0;
                    while (processControlService?.IsDesktopExist() != true)
                    {
                        Task.Delay(TimeSpan.FromSeconds(1)).Wait();
                        MyLogger.LogWriteAsync(MyLogger.Event.BfTrace, "Desktop is not yet", 1);
                        count++;
                        if (count > 10)
                        {
                            MyLogger.LogWriteAsync(MyLogger.Event.BfTrace, "Launch Desktop again", 1);
                            result = processControlService?.StartDesktopFromMonitor(null).Result;
                        }
                        if (count > 20)
                        {
                            MyLogger.LogWriteAsync(MyLogger.Event.BfTrace, $"CAN'T Launch Desktop {count} - {result}",8);
                            break;
                        }
                    }
                    MyLogger.LogWriteAsync(MyLogger.Event.BfTrace, $"Launch Desktop is Done {count} - {result}", 1);
                }
                return true;
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfTrace, $"Exception in End Application Initialize {e}", 1, null, MyLogger.oc(e)).ConfigureAwait(false);
            }
            return false;
        }


        /// <summary>
        /// Wires everything the resident process needs. The callbacks registered first read
        /// notifyBalloon, deviceStatusManager and offeringUpdateService, which are assigned further
        /// down, so those fields must be set before any callback fires. An exception stops the
        /// remaining setup and is only logged.
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Both handlers are removed again in Cleanup.
                DispatcherUnhandledException += Application_DispatcherUnhandledException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                // Initialize BF10 first.
                MyLogger.InitJalvevikLib();
                MyLogger.LogWriteAsync(MyLogger.Event.BfInfo, "Start Application Initialize", 1);

                // Replaces the constructor's instance, so the settings are read again here. The
                // relay callbacks and the status subscription below all use this instance.
                MonitorSettingService = new Service.MonitorSettingService();
                operationRelayService = new();

                // Dispatcher.Invoke runs the WPF work and Shutdown on the UI thread, whatever
                // thread the relay callback arrives on.
                operationRelayService.SetActionOnRegisterSettingChanged(shouldResident
                        =>
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfApi, $"OnRegisterSettingChanged {shouldResident} ", 1);
                    MonitorSettingService.CanResidentOnStartup = shouldResident;
                    // Turning residency off also ends this process. Turning it on only updates the
                    // setting.
                    if (!shouldResident)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            MyLogger.LogWriteAsync(MyLogger.Event.BfApi, $" Terminate IPS Monitor {shouldResident} ", 1);
                            Shutdown();
                        });
                    }
                });
                operationRelayService.SetActionOnScanNotifySettingChanged(() =>
                {
                    // The setting is reloaded first, then the balloon's error-only filter is
                    // copied from it.
                    MonitorSettingService.Reload();
                    Application.Current.Dispatcher.Invoke(() =>
                        {
                            ((notifyBalloon.DataContext)as NotifyBalloonViewModel).ShouldShowErrorOnly =
                                            MonitorSettingService.ShouldShowErrorOnly;
                        });
                });
                operationRelayService.SetActionOnDeviceAdded(unique_id
                    =>
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // The status manager is refreshed before the balloon view model is
                            // told the device ID. Deletions below follow the same order.
                            deviceStatusManager.Refresh();
                            (notifyBalloon.DataContext as NotifyBalloonViewModel).OnDeviceAdded(unique_id);
                        });
                    });
                operationRelayService.SetActionOnDeviceDeleted(unique_id
                    =>
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            deviceStatusManager.Refresh();
                            (notifyBalloon.DataContext as NotifyBalloonViewModel).OnDeviceDeleted(unique_id);
                        });
                    });

                // Called once here with fixed arguments, and the account update is started without
                // being awaited. Later agreement changes come through the relay callback below,
                // passed with false as the second argument.
                offeringCapabilityRequestService = Mvx.Resolve<IOfferingCapabilityRequestService>();
                offeringCapabilityRequestService.OnIsAgreeReciveOffringChanged(false, true);
                offeringCapabilityRequestService.UpdatePotosAccountAsync(false);
                operationRelayService.SetActionOnIsAgreeReceiveOfferingsChanged(isAgree =>
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        offeringCapabilityRequestService.OnIsAgreeReciveOffringChanged(isAgree, false);
                    });
                });

                // The balloon must exist before the status subscription and the timers below,
                // whose callbacks read its DataContext.
                notifyBalloon = new NotifyBalloon();

                deviceManagementService = new Elravo.Notifier.Services.DeviceManagement.DeviceManagementService();
                deviceStatusManager = new DeviceStatusManager();
                queryService = new QueryService(3000);
                brYNSvcActivatorService = new BrYNSvcActivatorService(5000);
                printFinishNotifyService = new PrintFinishNotifyService();
                currentDeviceService = new Elravo.Notifier.Wpf.Service.CurrentDeviceService(deviceManagementService, deviceStatusManager);

                // The main app reaches this process through 025's gRPC services, hosted by 049's GrpcServer on
                // PortUtils' port; the current device's status the queries read is what DeviceStatusService answers.
                queryService.Injector(result => deviceStatusTxservice.Set(result.StatusInformationXML, result.Modelname, result.Deviceaddress, result.SerialNumber));
                // The host receives the already-created relay, status and settings instances as
                // singletons, so the endpoints mapped below serve the same objects this class
                // configures and fills.
                grpcServer = new GrpcServer(PortUtils.GetGrpcPort(),
                    services =>
                    {
                        services.AddSingleton(operationRelayService);
                        services.AddSingleton(deviceStatusTxservice);
                        services.AddSingleton(appSettingService);
                    },
                    endpoints =>
                    {
                        endpoints.MapGrpcService<Elravo.Notifier.Services.OperationRelayService>();
                        endpoints.MapGrpcService<Elravo.Notifier.Services.DeviceStatus.DeviceStatusService>();
                        endpoints.MapGrpcService<Elravo.Notifier.Services.AppSetting.AppSettingsService>();
                    });

                // How Notify balloon window and menu icon's status are changed.
                queryService.Subscribe((device, deviceStatus) =>
                {
                    // While residency is off, status events are dropped entirely. Otherwise the
                    // analysis runs on a pool thread, so the query callback is not held up.
                    if (!MonitorSettingService.CanResidentOnStartup)
                        return;

                    Task.Run(()=>
                    {
                        // Analyze answers two questions: whether the icon should change, and
                        // whether the status is a device error. Either one sends a balloon
                        // notification.
                        var res = deviceStatusManager.Analyze(device, deviceStatus);

                        if (res.shouldUpdateIcon
                         || res.isDeviceError)
                        {
                            Application.Current.Dispatcher.Invoke(() =>
                                ((notifyBalloon.DataContext) as NotifyBalloonViewModel)?.Notify(device, deviceStatus, res.isDeviceError));
                        }

                        // Analyze reports no black-printing message of its own: a status change asks the balloon,
                        // which reads the device's black-printing mode itself
                        if (res.shouldUpdateIcon)
                        {
                            Application.Current.Dispatcher.Invoke(() =>
                                (notifyBalloon.DataContext as NotifyBalloonViewModel)?.NotifyBlackPrintingModeAsync(device, deviceStatus));
                        }

                        // On an icon change, the offerings are updated and the balloon's offering
                        // view is refreshed. Supply details are refetched in the background only
                        // for networked devices that support supply info and are not in online
                        // sleep.
                        if (res.shouldUpdateIcon)
                        {
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                offeringUpdateService?.UpdateOfferingByStatus(device?.DeviceInfo, deviceStatus);
                                if (device != null)
                                {
                                    (notifyBalloon.DataContext as NotifyBalloonViewModel)?.OfferingUpdateOnStatusView(this, device.DeviceInfo);
                                }
                            });

                            var deviceInfo = device.DeviceInfo;
                            // All three conditions must hold. A USB device, a device without the
                            // SupplyInfo function, or a sleeping device gets no supply query.
                            if (deviceInfo.ConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.Network
                             && deviceInfo.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.SupplyInfo)
                             && deviceStatus.StatusCode != DeviceStatusManager.StatusCodes.OnlineSleep)
                            {
                                Task.Run(refreshSupplyInfo);
                            }
                        }
                    });
                    // Local function that captures device from the subscription callback. It
                    // queries GetDeviceStatusViaAdkCoreAsync and passes the supplies to the
                    // manager and the balloon. It stops when there is no result or when no supply
                    // has a model number; an empty supply list also stops it, because All over no
                    // items is true.
                    async Task refreshSupplyInfo()
                    {
                        var res = await queryService.GetDeviceStatusViaAdkCoreAsync(device).ConfigureAwait(false);
                        if (res == null)
                            return;
                        if (res.Supplies.SupplyStatus.All(s => string.IsNullOrEmpty(s.SupplyModelNumber)))
                            return;
                        deviceStatusManager.UpdateSupplyInfo(device, res.Supplies);
                        Application.Current.Dispatcher.Invoke(() =>
                            (notifyBalloon.DataContext as NotifyBalloonViewModel)?.Notify(device, res, false));
                    }
                });

                // When the feature setting leaves offerings enabled, the daily check runs once now
                // without being awaited, then every 24 hours. The offering update service is
                // created after that first call. The status callback reaches it through ?., so it
                // is skipped while it is still null or when offerings are disabled.
                var configure = RDI.Resolve<IFeatureCustomizeSettingService>();

                if (!configure.LoadSetting(Mvx.Resolve<IDataStoreService>()).DisableOfferSetting)
                {
                    // First iteration of Timer method in the day.
                    OneDayTimerMethodAsync(null, null);
                    SetupTimer();
                    offeringUpdateService = new OfferingUpdateService();
                    offeringUpdateService.SetAction(() =>
                    {
                        // Offering notices reach the balloon only while residency is on.
                        if (MonitorSettingService.CanResidentOnStartup)
                        {
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                (notifyBalloon.DataContext as NotifyBalloonViewModel)?.UpdateNotifyOffering();
                            });
                        }
                    });
                }

                // Page-count collection starts whatever the offering setting is.
                getMonthlyAvgCountService = new GetMonthlyAvgCountService();
                getMonthlyAvgCountService.StartGetTotalPageTimer();
                getMonthlyAvgCountService.SetGetTotalPageTimer();

                // Launch Desktop
                LaunchIpsDesktop();
                
                // LaunchIpsDesktop has just run as the last step and can block for about 21
                // seconds. After an unauthenticated installer launch it runs a second time here,
                // because LaunchDesktop is still set.
                MyLogger.LogWriteAsync(MyLogger.Event.BfTrace, "End Application Initialize", 1);
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError, $"Exception in Application Initialize {e}", 8, null, MyLogger.oc(e));
            }
        }

        /// <summary>
        /// Speech runs on a pool thread so the caller is not blocked while the text is spoken. The
        /// synthesizer's output is set to the default audio device only in the process that created
        /// the semaphore.
        /// </summary>
        public void Speak(string textToSpeak)
        {
            Task.Run(() =>
            {
                try
                {
                    speechSynthesizer.Speak(textToSpeak);
                }
                catch (Exception e)
                {
                    MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                    $"Exception in Speak {e}", 8, null, MyLogger.oc(e));
                }
            });
        }

        /// <summary>
        /// Reached from OnExit and from both unhandled-exception handlers, so it can run more than
        /// once. The steps share one try block, so an exception skips the remaining steps and is
        /// logged.
        /// </summary>
        private void Cleanup()
        {
            try
            {
                DispatcherUnhandledException -= Application_DispatcherUnhandledException;
                AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
                NotifyEventManager.Terminate();
                // Returns the slot this process took in the constructor.
                semaphore?.Release();
                ApplicationService.Instance?.CleanupMonitorApp();
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in Cleanup.",
               MyLogger.LogLevelError, null, MyLogger.ObjectContainer(e));
            }
        }

        /// <summary>
        /// Logs the exception and cleans up, but leaves e.Handled unset, so WPF still treats the
        /// exception as unhandled.
        /// </summary>
        private void Application_DispatcherUnhandledException
        (
            object sender,
            DispatcherUnhandledExceptionEventArgs e
        )
        {
            try
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "DispatcherUnhandledException occurred.",
                MyLogger.LogLevelError, null, MyLogger.ObjectContainer(e.Exception));

                Cleanup();
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in Application_DispatcherUnhandledException.",
               MyLogger.LogLevelError, null, MyLogger.ObjectContainer(ex));
            }
        }

        /// <summary>
        /// IsTerminating is logged to show whether the runtime is ending the process. Cleanup runs
        /// either way.
        /// </summary>
        private void CurrentDomain_UnhandledException
        (
            object sender,
            UnhandledExceptionEventArgs e
        )
        {
            try
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                $"CurrentDomain_UnhandledException occurred. IsTerminating={e.IsTerminating}",
                MyLogger.LogLevelError, null, MyLogger.ObjectContainer(e.ExceptionObject));

                Cleanup();
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in CurrentDomain_UnhandledException.",
               MyLogger.LogLevelError, null, MyLogger.ObjectContainer(ex));
            }
        }

        /// <summary>
        /// The main window is resolved from Prism's container. Unlike the other overrides, a
        /// failure here is rethrown after logging.
        /// </summary>
        protected override Window CreateShell()
        {
            try
            {
                
                return Container.Resolve<MainWindowView>();
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in CreateShell.",
               MyLogger.LogLevelError, null, MyLogger.ObjectContainer(ex));
                throw;
            }
        }

        /// <summary>
        /// Registers the about dialog with Prism's dialog service. It is the only registration made
        /// here.
        /// </summary>
        protected override void RegisterTypes(Prism.Ioc.IContainerRegistry containerRegistry)
        {
            try
            {
                containerRegistry.RegisterDialog<AboutDialogView>();
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                    "Exception in RegisterTypes.",
                   MyLogger.LogLevelError, null, MyLogger.ObjectContainer(ex));
            }


        }

        /// <summary>
        /// Replaces Prism's naming-convention lookup: a view's view model is whatever type its
        /// ViewModelAttribute names. A view without the attribute resolves to null.
        /// </summary>
        protected override void ConfigureViewModelLocator()
        {
            try
            {
                base.ConfigureViewModelLocator();
                ViewModelLocationProvider.SetDefaultViewTypeToViewModelTypeResolver((viewType) =>
                {
                    var viewModelType = viewType.GetTypeInfo()
                            .GetCustomAttribute<ViewModelAttribute>()
                            ?.ViewModelType;
                    return viewModelType;
                });
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in ConfigureViewModelLocator.",
               MyLogger.LogLevelError, null, MyLogger.ObjectContainer(ex));
            }
        }

        /// <summary>
        /// The daily job runs the app update check, then the firmware check, one after the other.
        /// Exceptions are logged here, so the timer's calls that are not awaited do not throw.
        /// </summary>
        private async Task OneDayTimerMethodAsync(object sender, EventArgs e)
        {
            try
            {
                await CheckUpdateAppAsync();
                await this.CheckUpdateFirmwareAsync();
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                    $"Exception in OneDayTimerMethodAsync {ex}",
                   MyLogger.LogLevelError, null, MyLogger.oc(ex));
            }
        }
        private DispatcherTimer _timer;
        private void SetupTimer()
        {
            try
            {
                _timer = new DispatcherTimer();
                // The DispatcherTimer ticks on the UI thread. Its first tick comes 24 hours after
                // start, since the immediate check already ran just before SetupTimer.
                _timer.Interval = new TimeSpan(24, 0, 0);
                _timer.Tick += (s, e) => { OneDayTimerMethodAsync(s, e); };
                _timer.Start();
            }
            catch (Exception ex)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                "Exception in SetupTimer.",
                MyLogger.LogLevelError, null, MyLogger.ObjectContainer(ex));
            }
        }

        /// <summary>
        /// The setting is read again on every run, so turning the app-update message off takes
        /// effect from the next daily check. The popup appears only when an update exists, using
        /// the URL the update service returned.
        /// </summary>
        private async Task CheckUpdateAppAsync()
        {
            try
            {
                //setting get
                var setting = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
                if (!setting.AppSetting.ShouldShowAppUpdateMessage) return;

                var result = await Mvx.Resolve<IAppUpdateService>().CheckUpdateExists();
                if (result.UpdateExists)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        (notifyBalloon.DataContext as NotifyBalloonViewModel)?.CreateAppliUpdateNotifyPopup(result.URL);
                    });
                }
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError, $"Exception in CheckUpdateAppAsync {e}", 8, null, MyLogger.oc(e));
            }
        }

        /// <summary>
        /// Matches each registered device to the firmware check result by unique ID and writes the
        /// new-firmware flag only where it differs. A result reporting new firmware turns a stored
        /// false into true, and a result reporting none clears a stored true. Devices missing from
        /// the result are left unchanged, and a null result skips everything.
        /// </summary>
        private async Task CheckUpdateFirmwareAsync()
        {
            try
            {
                var allList = deviceManagementService.GetAll().ToList();
                var ret = await Elravo.Common.DI.RDI.Resolve<ILoadFirmware>().DoCheckFirmwareUpdate(allList);
                if (ret == null) return;

                List<string> failureToRegisterOnList = new ();
                List<string> failureToRegisterOffList = new ();
                foreach (var container in allList)
                {
                    var res = ret.FirstOrDefault(y => y.UniqueId == container.DeviceInfo.UniqueId);
                    if (res == null) continue;

                    if (res.IsNewFirmware)
                    {
                        if (res.IsNewFirmware != container.DeviceInfo.IsNewFirmware)
                        {
                            if (!await deviceManagementService.UpdateDeviceFirmwareUpdate(container.DeviceInfo.UniqueId, true))
                            {
                                failureToRegisterOnList.Add(container.DeviceInfo.UniqueId);
                            }
                            else
                            {
                                await MyLogger.LogWriteAsync(MyLogger.Event.BfApi,
                                    $"{container.DeviceInfo.ModelName} is registered with NewFirmware.", 1).ConfigureAwait(false);
                            }
                        }
                    }
                    else
                    {
                        if (container.DeviceInfo.IsNewFirmware)
                        {
                            // Update
                            if (!await deviceManagementService.UpdateDeviceFirmwareUpdate(container.DeviceInfo.UniqueId, false))
                            {
                                failureToRegisterOffList.Add(container.DeviceInfo.UniqueId);
                            }
                            else
                            {
                                await MyLogger.LogWriteAsync(MyLogger.Event.BfApi,
                                    $"{container.DeviceInfo.ModelName} is registered with UpToDate.", 1).ConfigureAwait(false);
                            }
                        }
                    }
                }

                // Writes that failed are retried once after a one-second pause, and the retry
                // results are not checked. For example, if device A could not be set on, A is set
                // on again after the pause and the method ends either way.
                if (failureToRegisterOnList.Any()
                || failureToRegisterOffList.Any())
                {
                    await Task.Delay(1000);
                    foreach (var x in failureToRegisterOnList)
                    {
                        await deviceManagementService.UpdateDeviceFirmwareUpdate(x, true);
                    }

                    foreach (var x in failureToRegisterOffList)
                    {
                        await deviceManagementService.UpdateDeviceFirmwareUpdate(x, false);
                    }
                }
            }
            catch (Exception e)
            {
                MyLogger.LogWriteAsync(MyLogger.Event.BfLogError,
                    $"Exception in CheckUpdateFirmwareAsync {e}", 8, null, MyLogger.oc(e));
            }
        }
    }
}
