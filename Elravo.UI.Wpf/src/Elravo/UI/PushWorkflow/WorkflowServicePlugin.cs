/*
 * Answers workflow commands that arrive through the pipe server: it decodes each request's JSON in
 * the request's character set, looks up workflows in the workflow directory, and encodes a JSON
 * reply in the same character set. ExecuteWorkflow starts a separate executable with the workflow
 * path. The two list commands filter by model, serial number and interface and return one page of
 * results. GetWorkflowDetail returns the description of a single workflow. When the app was
 * started without a UI, a timer shared with the request path closes the app after a stretch with
 * no requests, and every request pushes that shutdown back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using AppControl;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.PushScan;

namespace Elravo.UI.PushWorkflow
{
    /// <summary>
    /// Workflow Service Plugin
    /// </summary>
    public class WorkflowServicePlugin : ServicePlugin, IDisposable
    {
        /// <summary>
        /// The executable is expected in the same directory as this assembly;
        /// GetApplicationLaunchCommand builds its full path from that directory.
        /// </summary>
        private static readonly string executableIPSNotifierExeName = "iPSMonitor.exe";

        /// <summary>
        /// Both waits are one minute, written in milliseconds (60000) because that is the unit the
        /// Timer takes.
        /// </summary>
        private static readonly int STARTUP_WAITTIME = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
        private static readonly int PERIOD_WAITTIME = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;

        private IDirectory _workflowDirectory = null;
        private IFileVisitService _fileVisitService = null;
        private ISettingStoreToXMLService _settingStoreToXMLService = null;
        private ISettingStoreService _settingStoreService = null;

        /// <summary>
        /// Stays null unless the app was started without a UI, so every timer step below first
        /// checks for null.
        /// </summary>
        private Timer _timer = null;
        /// <summary>
        /// Set by each request and cleared by each timer tick, so a tick can tell whether any
        /// request arrived since the previous tick; always read and written under _lockObj.
        /// </summary>
        private bool _stillCalled = false;
        private object _lockObj = new object();

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="workflowDirectory">Workflow Directory</param>
        public WorkflowServicePlugin(IDirectory workflowDirectory)
        {
            this._workflowDirectory = workflowDirectory;
            this._fileVisitService = MvvmCross.Platform.Mvx.Resolve<IFileVisitService>();
            this._settingStoreToXMLService = MvvmCross.Platform.Mvx.Resolve<ISettingStoreToXMLService>();
            this._settingStoreService = MvvmCross.Platform.Mvx.Resolve<ISettingStoreService>();
            // The idle-shutdown timer is only created for the no-UI launch; its first tick comes
            // after STARTUP_WAITTIME and it repeats every PERIOD_WAITTIME.
            if (this.IsAppLaunchedWithNoDisplayOption())
            {
                this._timer = new Timer(this.ApplicationTerminateTimerCallback, null, STARTUP_WAITTIME, PERIOD_WAITTIME);
            }
        }

        /// <summary>
        /// Detects the no-UI launch by whether the named mutex from App.GetNoUIApplicationMutexName
        /// already exists.
        /// </summary>
        private bool IsAppLaunchedWithNoDisplayOption()
        {
            try
            {
                Mutex mutex;
                // TryOpenExisting returns false when no mutex has that name; an exception while
                // opening is swallowed and also counts as a normal launch.
                if (Mutex.TryOpenExisting(Elravo.UI.Wpf.App.GetNoUIApplicationMutexName(), out mutex))
                {
                    return true;
                }
            }
            catch(Exception)
            {
                // Do nothing.
            }
            return false;
        }

        /// <summary>
        /// Check the validity of workflow executes ExecuteIPS.
        /// </summary>
        /// <param name="workflowFilePath">WorkflowFilePath</param>
        /// <returns>Result</returns>
        private bool IsValidWorkflow(string workflowFilePath)
        {
            return true;
        }

        /// <summary>
        /// Process Command Response
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>Response</returns>
        public override CommandResponse ProcessCommandResponse(CommandRequest request)
        {
            // Runs before anything else, so even a request that fails still delays the idle
            // shutdown.
            this.ResetApplicationTerminateTimer();

            // Starts as an internal error with no content; each branch below overwrites Status and
            // Content, and Category and CommandKind are echoed from the request.
            CommandResponse response = new CommandResponse()
            {
                Category = request.Category,
                CommandKind = request.CommandKind,
                Status = (byte)CommandStatus.ErrorInternalError,
                Content = null,
            };

            try
            {
                WorkflowCommand.Common.Definition.CommandKind cmdKind = (WorkflowCommand.Common.Definition.CommandKind)request.CommandKind;
                switch (cmdKind)
                {
                    case WorkflowCommand.Common.Definition.CommandKind.ExecuteWorkflow:
                        {
                            // Content is decoded with the code page named by request.CharSet, and
                            // that same code page is used to encode the reply.
                            var requestKind = CommonCommand.DeserializeFromJson<WorkflowCommand.Message.ExecuteWorkflowRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                            this.logger.OutputLog("ExecuteWorkflow command is requested.");
                            if (request.Content != null)
                            {
                                this.logger.OutputLog("Request Data : ");
                                this.logger.OutputLog(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                            }

                            // An empty path means no workflow with the requested ID was found, and
                            // the reply becomes Status_ServiceDependent rather than an error.
                            string workflowPath = WorkflowUtil.FindWorkflowFilePath(this._fileVisitService, this._workflowDirectory, requestKind.ID);
                            if (string.IsNullOrEmpty(workflowPath) == false)
                            {
                                if (this.IsValidWorkflow(workflowPath))
                                {
                                    // Quotes are removed from the path and the whole path is then
                                    // wrapped in quotes, so a path with spaces reaches the process
                                    // as one argument; for example C:\w f\a.xml is passed as
                                    // -workflow "C:\w f\a.xml". An empty launch command makes
                                    // Process.Start throw, and the catch below turns that into an
                                    // error reply.
                                    System.Diagnostics.Process.Start(this.GetApplicationLaunchCommand(), "-workflow \"" + workflowPath.Replace("\"", string.Empty) + "\"");

                                    var responseKind = new WorkflowCommand.Message.ExecuteWorkflowResponse();
                                    // Success only means the process was started, not that the
                                    // workflow ran; the response body is an empty
                                    // ExecuteWorkflowResponse.
                                    response.Status = (byte)CommandStatus.Success;
                                    response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(responseKind), (CodePage)request.CharSet);
                                }
                                else
                                {
                                    var errorResponse = new ErrorMessage() { Message = "Specified workflow could not be executed." };
                                    response.Status = (byte)CommandStatus.Error;
                                    response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorResponse), (CodePage)request.CharSet);
                                }
                            }
                            else
                            {
                                var errorResponse = new ErrorMessage() { Message = "Specified workflow is not found." };
                                response.Status = (byte)CommandStatus.Status_ServiceDependent;
                                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorResponse), (CodePage)request.CharSet);
                            }

                            break;
                        }

                    case WorkflowCommand.Common.Definition.CommandKind.ListWorkflows:
                        {
                            var requestKind = CommonCommand.DeserializeFromJson<WorkflowCommand.Message.ListWorkflowsRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                            this.logger.OutputLog("ListWorkflows command is requested.");
                            this.logger.OutputLog("Request Data : ");
                            this.logger.OutputLog(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));

                            // Only writes to the log; the list that is actually returned comes
                            // from FindWorkflows on the next line. true selects network devices.
                            this.DebugWorkflowInfo(this._fileVisitService, this._workflowDirectory, requestKind.ModelName, requestKind.SerialNumber, true);

                            List<Workflow> matchedWorkflows = WorkflowUtil.FindWorkflows(this._fileVisitService, this._workflowDirectory, this._settingStoreToXMLService, this._settingStoreService, requestKind.ModelName, requestKind.SerialNumber, true);
                            bool isNextPage = false;

                            // GetMatchedItems applies the start index, count and sort order and
                            // reports through isNextPage whether more items lie after this page;
                            // it returns null when nothing matches, and that case becomes the
                            // not-found reply below.
                            var items = WorkflowUtil.GetMatchedItems(matchedWorkflows, requestKind.StartIndex, requestKind.Count, requestKind.SortOrder, ref isNextPage, request.CharSet);

                            if (items != null)
                            {
                                var responseKind = new WorkflowCommand.Message.ListWorkflowsResponse();
                                responseKind.Workflows = items;
                                responseKind.NextPage = isNextPage;
                                response.Status = (byte)CommandStatus.Success;
                                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(responseKind), (CodePage)request.CharSet);
                            }
                            else
                            {
                                var errorResponse = new ErrorMessage() { Message = "Workflows matched with specified parameter are not found." };
                                response.Status = (byte)CommandStatus.Status_ServiceDependent;
                                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorResponse), (CodePage)request.CharSet);
                            }

                            break;
                        }

                    // Same steps as ListWorkflows except that false is passed to DebugWorkflowInfo
                    // and FindWorkflows, which selects USB devices; the log text still reads
                    // "ListWorkflows".
                    case WorkflowCommand.Common.Definition.CommandKind.ListWorkflowsForUSB:
                        {
                            var requestKind = CommonCommand.DeserializeFromJson<WorkflowCommand.Message.ListWorkflowsRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                            this.logger.OutputLog("ListWorkflows command is requested.");
                            this.logger.OutputLog("Request Data : ");
                            this.logger.OutputLog(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));

                            this.DebugWorkflowInfo(this._fileVisitService, this._workflowDirectory, requestKind.ModelName, requestKind.SerialNumber, false);

                            List<Workflow> matchedWorkflows = WorkflowUtil.FindWorkflows(this._fileVisitService, this._workflowDirectory, this._settingStoreToXMLService, this._settingStoreService, requestKind.ModelName, requestKind.SerialNumber, false);
                            bool isNextPage = false;

                            var items = WorkflowUtil.GetMatchedItems(matchedWorkflows, requestKind.StartIndex, requestKind.Count, requestKind.SortOrder, ref isNextPage, request.CharSet);

                            if (items != null)
                            {
                                var responseKind = new WorkflowCommand.Message.ListWorkflowsResponse();
                                responseKind.Workflows = items;
                                responseKind.NextPage = isNextPage;
                                response.Status = (byte)CommandStatus.Success;
                                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(responseKind), (CodePage)request.CharSet);
                            }
                            else
                            {
                                var errorResponse = new ErrorMessage() { Message = "Workflows matched with specified parameter are not found." };
                                response.Status = (byte)CommandStatus.Status_ServiceDependent;
                                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorResponse), (CodePage)request.CharSet);
                            }

                            break;
                        }

                    case WorkflowCommand.Common.Definition.CommandKind.GetWorkflowDetail:
                        {
                            var requestKind = CommonCommand.DeserializeFromJson<WorkflowCommand.Message.GetWorkflowDetailRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                            this.logger.OutputLog("GetWorkflowDetail command is requested.");
                            this.logger.OutputLog("Request Data : ");
                            this.logger.OutputLog(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));

                            // A null result means the workflow is gone, for example deleted
                            // between a list call and this detail call.
                            var foundWorkflow = WorkflowUtil.FindWorkflow(this._fileVisitService, this._workflowDirectory, requestKind.ID);
                            if (foundWorkflow != null)
                            {
                                var responseKind = WorkflowUtil.CreateWorkflowDetail(foundWorkflow, request.CharSet);
                                response.Status = (byte)CommandStatus.Success;
                                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(responseKind), (CodePage)request.CharSet);
                            }
                            else
                            {
                                var errorResponse = new ErrorMessage() { Message = "Specified workflow is not found. It might be removed already." };
                                response.Status = (byte)CommandStatus.Status_ServiceDependent;
                                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorResponse), (CodePage)request.CharSet);
                            }

                            break;
                        }

                    // Any command code outside the four handled kinds is reported as a protocol
                    // error.
                    default:
                        {
                            var errorResponse = new ErrorMessage() { Message = "Passed data could not be interpreted. Please confirm protocol spec." };
                            response.Status = (byte)CommandStatus.ErrorInvalidProtocol;
                            response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorResponse), (CodePage)request.CharSet);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception from decoding, lookup or process start ends here; its message is
                // sent back with an invalid-protocol status.
                var errorResponse = new ErrorMessage() { Message = ex.Message };
                response.Status = (byte)CommandStatus.ErrorInvalidProtocol;
                try
                {
                    response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorResponse), (CodePage)request.CharSet);
                }
                catch (Exception)
                {
                    // The request's CharSet itself can't be used, so the error goes back in UTF-8.
                    response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorResponse));
                }
            }

            return response;
        }

        /// <summary>
        /// Logs, for every push workflow, its device details and whether the list filter would skip
        /// it. It repeats the same rules as the filter: the interface must match, and any non-empty
        /// modelName or serial must match too.
        /// </summary>
        private void DebugWorkflowInfo(IFileVisitService fileVisitService, IDirectory targetDirectory, string modelName, string serial, bool forNetwork)
        {
            this.logger.OutputLog($"Target : Model Name = {modelName}, Serial Number = {serial}, Interface = {(forNetwork ? "Network" : "USB")}");

            var workflows = WorkflowUtil.GetWorkflows(fileVisitService, targetDirectory);
            foreach (var workflow in workflows)
            {
                if (workflow.WorkflowType == Workflow.Types.WorkflowType.WorkflowTypePush)
                {
                    DeviceInfoCapability deviceInfoCapability = WorkflowUtil.GetScannerInfo(workflow);
                    if (deviceInfoCapability != null)
                    {
                        this.logger.OutputLog($"Workflow : Model Name = {deviceInfoCapability.ModelName}, Serial Number = {deviceInfoCapability.SerialNumber}, Interface = {deviceInfoCapability.ConnectionInfo.Interface.ToString()}");
                    }
                    else
                    {
                        // A push workflow with no scanner info cannot be checked against the
                        // filter, so it is logged by Uuid and left out.
                        this.logger.OutputLog($"No DeviceInfo : {workflow.Uuid}");
                        continue;
                    }

                    bool skip = false;

                    if (forNetwork)
                    {
                        if (deviceInfoCapability.ConnectionInfo.Interface != Common.Descriptor.Element.ConnectionType.Network)
                        {
                            skip = true;
                        }
                    }
                    else
                    {
                        if (deviceInfoCapability.ConnectionInfo.Interface != Common.Descriptor.Element.ConnectionType.Usb)
                        {
                            skip = true;
                        }
                    }

                    // A model name passes when it is equal to the workflow's name ignoring case,
                    // or when either name contains the other (that containment test is
                    // case-sensitive). For example, a requested "AB-10" passes a workflow model of
                    // "AB-10N". An empty requested name passes every workflow.
                    if (string.IsNullOrEmpty(modelName) == false && string.Equals(modelName, deviceInfoCapability.ModelName, StringComparison.InvariantCultureIgnoreCase) == false
                     && deviceInfoCapability.ModelName.Contains(modelName) == false && modelName.Contains(deviceInfoCapability.ModelName) == false)
                    {
                        skip = true;
                    }

                    // The serial number needs an exact match ignoring case; containment is not
                    // enough. An empty serial passes every workflow.
                    if (string.IsNullOrEmpty(serial) == false && string.Equals(serial, deviceInfoCapability.SerialNumber, StringComparison.InvariantCultureIgnoreCase) == false)
                    {
                        skip = true;
                    }

                    this.logger.OutputLog($"Skip : {skip.ToString()}");
                }
            }
        }

        /// <summary>
        /// Returns the full path of the launch executable, or an empty string after showing an
        /// internal-error dialog when the file is missing.
        /// </summary>
        private string GetApplicationLaunchCommand()
        {
            // Create startup command for "iPSMonitor.exe"
            string workflowAppDirectory = Directory.GetParent(Assembly.GetExecutingAssembly().Location).ToString();
            string pushAppCommand = Path.Combine(workflowAppDirectory, executableIPSNotifierExeName);

            // Check App location.
            if (File.Exists(pushAppCommand))
            {
                return pushAppCommand;
            }

            // The dialog is raised through the main-thread service because this method runs on the
            // pipe request thread, not the UI thread.
            var mainThreadService = MvvmCross.Platform.Mvx.Resolve<IMainThreadService>();
            var errorDialogManager = new Elravo.UI.Core.ViewModels.ErrorDialogManager();
            var displayStringService = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();
            var title = displayStringService.GetString("APP_APPLICATION_INTERNAL_ERROR_TITLE");
            var msg = displayStringService.GetString("APP_APPLICATION_INTERNAL_ERROR_MESSAGE");
            mainThreadService.InvokeOnMainThreadSynchronously(() => errorDialogManager.ShowError(title, msg));
            return string.Empty;
        }

        /// <summary>
        /// Each tick closes the app only when no request arrived since the previous tick. Because a
        /// request also restarts the timer, the first tick after a request always sees _stillCalled
        /// as true. For example: a request at 0 s, a tick at 60 s that sees true and clears it,
        /// then a tick at 120 s that sees false and tries to close. So the app closes about two
        /// periods after the last request, or about one minute after startup if no request ever
        /// arrives.
        /// </summary>
        private async void ApplicationTerminateTimerCallback(object state)
        {
            bool close = false;
            // The decision is made under the lock, but the await happens after the lock is
            // released, because C# does not allow await inside a lock block.
            lock (this._lockObj)
            {
                if (this._stillCalled == false)
                {
                    close = true;
                }

                this._stillCalled = false;
            }

            if (close)
            {
                // If close is not succeeded, Restart operation for application terminate.
                if (await WorkflowEventBase.CloseApplicationIfNeeded(false) == false)
                {
                    // When the close is refused, resetting the flag and the timer means the next
                    // attempt comes two full periods later instead of on the next tick.
                    ResetApplicationTerminateTimer();
                }
            }
        }

        /// <summary>
        /// Called on every request and after a refused close; it marks activity and delays the next
        /// tick by a full period.
        /// </summary>
        private void ResetApplicationTerminateTimer()
        {
            lock (this._lockObj)
            {
                this._stillCalled = true;

                // Restart application terminate timer.
                if (this._timer != null)
                {
                    this._timer.Change(PERIOD_WAITTIME, PERIOD_WAITTIME);
                }
            }
        }

        #region IDisposable Support
        /// <summary>
        /// Only the idle-shutdown timer is released here; disposedValue makes later calls do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Dispose application termination timer.
                    if (this._timer != null)
                    {
                        this._timer.Dispose();
                        this._timer = null;
                    }
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// IDisposable Support
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }
        #endregion
    }
}
