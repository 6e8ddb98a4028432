/*
 * Hosts the Windows service that starts and stops a NetworkDeviceController on a port read from
 * the registry, and provides the file-based debug log that Logger writes to. OnStart waits briefly
 * and then runs StartServer on the thread pool, which polls the registry for the port before
 * creating and starting the controller; a continuation sends any failure to the debug log and the
 * event log. OnStop calls StopServer, which stops and discards the controller so that a later
 * start builds a new one. DebugOut writes only when a DebugAppControl folder exists under the
 * account's local application data, and rotates the file above 10 MB.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Threading;
using WorkflowAppControlService.WinDesktop;

using AppControl;
using NetFwTypeLib;

namespace WorkflowAppControlService.WinDesktop
{
    public class WorkflowAppControl : ServiceBase
    {
        #region Public Construcotrs

        /// <summary>
        /// InitializeComponent runs first and sets ServiceName to Service1. The assignment after it
        /// makes the name WorkflowAppControl, which matches the installer's ServiceName. AutoLog
        /// lets ServiceBase write command entries such as start and stop to the event log.
        /// </summary>
        public WorkflowAppControl()
        {
            InitializeComponent();
            this.ServiceName = "WorkflowAppControl";
            this.CanStop = true;
            this.CanPauseAndContinue = true;
            this.AutoLog = true;
        }

        #endregion Public Construcotrs



        #region Private Fields

        /// <summary>
        /// Delay in milliseconds before OnStart schedules StartServer.
        /// </summary>
        private static readonly int StartTime = 500;
        private static readonly string FirewallFilterName = "Open Port for WorkflowAppControl";
        /// <summary>
        /// Number of seconds StartServer keeps polling for the port before it gives up.
        /// </summary>
        private static readonly int WaitGetServerPortTime = 600;

        /// <summary>
        /// Set once the controller is running. StartServer and StopServer check it so that a
        /// repeated call does nothing.
        /// </summary>
        private bool _serviceProcessing = false;
        /// <summary>
        /// StartServer replaces this default with the registry value before the controller is
        /// built.
        /// </summary>
        private int _serverPort = WorkflowCommand.Common.Definition.WorkflowServicePort;
        private NetworkDeviceController _controller = null;
        private System.ComponentModel.IContainer components = null;
        #endregion Private Fields

        #region Private Methods

        private void AddFirewallFilter2(int port)
        {
            INetFwPolicy2 policy2 = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
            INetFwRules rules = policy2.Rules;
            try
            {
                if (rules.Item(FirewallFilterName) != null)
                {
                    rules.Remove(FirewallFilterName);
                }
            }
            catch (Exception exception)
            {
                DebugOut(exception.Message, nameof(AddFirewallFilter2));
            }
            var CurrentProfileTypes = policy2.CurrentProfileTypes;
            INetFwRule filter = (INetFwRule)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
            filter.Name = FirewallFilterName;
            filter.Description = string.Format("Allow inbound network traffic over TCP port {0} to Service", port);
            filter.Protocol = (int)NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
            filter.LocalPorts = port.ToString();
            filter.Direction = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
            filter.Enabled = true;
            filter.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
            rules.Add(filter);
        }

        private void RemoveFirewallFilter()
        {
            INetFwPolicy2 policy2 = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
            INetFwRules rules = policy2.Rules;
            rules.Remove(FirewallFilterName);
        }

        #region Service Control

        protected override void OnStart(string[] args)
        {
            try
            {
                DebugOut("Service has been started normally.", nameof(OnStart));

                // The sleep runs on the service control thread, so OnStart returns only after 500
                // ms.
                System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(StartTime));

                // StartServer fails when the server port cannot be read from the registry.
                // Run it asynchronously with its own error handling:
                // an error thrown here during service startup has nobody to observe it and turns
                // into a .NET UnhandledException event (EventID 0) that aborts the service host
                // even if OnStart itself returned normally.
                System.Threading.Tasks.Task.Run(() => StartServer()).ContinueWith(task =>
                {
                    try { DebugOut("StartServer failed: " + task.Exception?.ToString(), nameof(OnStart)); } catch { }
                    // This failure is fatal for this service (it is running but serves no devices
                    // until restarted), so it also surfaces in the Event Viewer.
                    ServiceEventLog.WriteError("WorkflowAppControlService StartServer failed (service is running but NOT functional until restart)", task.Exception == null ? null : task.Exception.GetBaseException());
                }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception e)
            {
                // Only exceptions thrown synchronously here, such as when scheduling the task,
                // land in this catch. StartServer's own failures go to the continuation instead.
                DebugOut(e.Message, nameof(OnStart));
            }
        }

        protected override void OnStop()
        {
            try
            {
                StopServer();

                DebugOut("Service has been stopped normally.", nameof(OnStop));
            }
            catch (Exception e)
            {
                DebugOut(e.Message, nameof(OnStop));
            }
        }

        /// <summary>
        /// Reads the port and, while the value is -1 because the key or value is missing, polls
        /// once a second. Example: time reaches 601 after 601 failed re-reads, so the exception
        /// comes after about ten minutes and faults the task that OnStart watches.
        /// </summary>
        private void StartServer()
        {
            if (!_serviceProcessing)
            {
                _serverPort = RegistryUtils.GetPortInformation();
                var time = 0;
                if (_serverPort == -1)
                {
                    var message = string.Format("Server port is not available yet. Waiting up to " + WaitGetServerPortTime.ToString() + " seconds.");
                    DebugOut(message, nameof(StartServer));
                    ServiceEventLog.WriteWarning("WorkflowAppControlService: server port is not available yet. Waiting up to " + WaitGetServerPortTime.ToString() + " seconds (service is not functional during this wait).");
                }
                while (_serverPort == -1)
                {
                    System.Threading.Thread.Sleep(1000);
                    _serverPort = RegistryUtils.GetPortInformation();
                    time += 1;
                    if (time > WaitGetServerPortTime)
                    {
                        throw new Exception("It can't get server port");
                    }
                }

                // A controller is created only when none exists. Because StopServer clears it, a
                // start after a stop gets a new controller bound to the freshly read port.
                if (_controller == null)
                {
                    _controller = new NetworkDeviceController(_serverPort);
                    _controller.StartController();
                }
                _serviceProcessing = true;
            }
        }

        /// <summary>
        /// Does nothing unless a start has completed. Otherwise it stops the controller and clears
        /// both the reference and the flag so that StartServer can run again.
        /// </summary>
        private void StopServer()
        {
            if (_serviceProcessing)
            {
                if (_controller != null)
                {
                    _controller.StopController();
                    _controller = null;
                }
                _serviceProcessing = false;
            }
        }

        #endregion Service Control

        private int SearchUnusedPort(int startPort)
        {
            for (int i = startPort; i < 65536; i++)
            {
                if (!ServerInfo.IsPortInUse(i))
                { // success.
                    return i;
                }
            }
            for (int i = startPort - 1; 0 < i; i--)
            {
                if (!ServerInfo.IsPortInUse(i))
                { // success.
                    return i;
                }
            }
            throw new Exception("It can't be...");
        }

        /// <summary>
        /// Serializes DebugOut calls within this process so that rotation and appends do not
        /// interleave. FileShare.ReadWrite still lets others open the file while it is written.
        /// </summary>
        private static readonly object debugOutLock = new object();

        private const long DebugLogMaxBytes = 10L * 1024 * 1024;  // rotate above 10 MB

        /// <summary>
        /// Writes one line per call in the form [local time] : data (caller). Example:
        /// DebugOut("Service has been started normally.", "OnStart") appends [&lt;time&gt;] :
        /// Service has been started normally. (OnStart). Logging is off unless the folder already
        /// exists, because the folder is never created; FileMode.Append creates only the file.
        /// Exceptions from opening or writing the file reach the caller.
        /// </summary>
        internal static void DebugOut(string data, [CallerMemberName]string callerName = "")
        {
            var localAppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            if (string.IsNullOrEmpty(localAppDataPath))
            {
                return;
            }
            var di = new System.IO.DirectoryInfo(System.IO.Path.Combine(localAppDataPath, "DebugAppControl"));
            if (!di.Exists)
            {
                return;
            }
            var fi = new System.IO.FileInfo(System.IO.Path.Combine(di.FullName, "net_service_log.log"));
            lock (debugOutLock)
            {
                RotateIfTooLarge(fi);
                using (var fs = new System.IO.FileStream(fi.FullName, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite))
                using (var sw = new System.IO.StreamWriter(fs))
                {
                    var now = DateTime.Now;
                    var log = new System.Text.StringBuilder();
                    log.Append("[");
                    log.Append(now.ToString());
                    log.Append("] : ");
                    log.Append(data);
                    log.Append(" (");
                    log.Append(callerName);
                    log.Append(")");
                    sw.WriteLine(log.ToString());
                    sw.Flush();
                }
            }
        }

        // Rename the current log to <name>.old when it grows past DebugLogMaxBytes so the local log
        // does not grow without bound (only one previous generation is kept; a new file is created).
        // Best-effort: any I/O error here is ignored instead of failing the diagnostics write.
        private static void RotateIfTooLarge(System.IO.FileInfo fi)
        {
            try
            {
                // The check is strictly less-than, so a file of exactly 10,485,760 bytes already
                // rotates. Refresh drops the cached Exists and Length after the move.
                if (!fi.Exists || fi.Length < DebugLogMaxBytes) return;
                var rotatedPath = fi.FullName + ".old";
                if (System.IO.File.Exists(rotatedPath)) System.IO.File.Delete(rotatedPath);
                System.IO.File.Move(fi.FullName, rotatedPath);
                fi.Refresh();
            }
            catch
            {
                /* best-effort */
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
        }

        #endregion Private Methods

        #region Protected Methods

        /// <summary>
        /// Releases the component container created in InitializeComponent before the base
        /// ServiceBase cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods
    }
}
