/*
 * Answers workflow commands that arrive as CommandRequest objects. ProcessCommandResponse switches
 * on the command kind and decodes the JSON body using the request's CharSet. It finds workflows or
 * button registrations through WorkflowUtil, using the directory given to the constructor and
 * services taken from the MvvmCross container. It replies with a status byte and a JSON body in
 * the same CharSet. The execute and button commands start a push workflow service on a background
 * task after two seconds and reply at once. The list commands log each workflow's match decision
 * before running the real lookup.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AppControl;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.Services;
using MvvmCross;
using WorkflowCommand.Common;
using static WorkflowCommand.Common.Definition;
using Elravo.Common.Descriptor.Element;
using System.Threading;
using Elravo.Common.Descriptor.Device;
using AppControl.Mac;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushScan;
using ScanType = Elravo.Common.Descriptor.Element.ScanType;
using Elravo.Libraries.Mac;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Elravo.Common.Descriptor;
using WorkflowCommand.Message;

namespace Elravo.UI.PushWorkflow;

/// <summary>
/// Command handler plugged in as a ServicePlugin. ProcessCommandResponse is the entry point for
/// every request, and ExecuteButtonRegistration is public so it can also be called on its own with
/// a response object to fill.
/// </summary>
public class WorkflowServicePlugin : ServicePlugin, IDisposable
{ 
    private static readonly string executableIPSNotifierExeName = "iPSMonitor.exe";
    private static readonly int STARTUP_WAITTIME = 60000;
    private static readonly int PERIOD_WAITTIME = 60000;
    private readonly object _lockObj;

    /// <summary>
    /// Root directory searched by every workflow lookup here: by ID for execute and detail, and by
    /// model and serial for the list commands.
    /// </summary>
    private readonly Elravo.UI.Core.Services.IDirectory _workflowDirectory;
    private readonly Elravo.UI.Core.Services.IFileVisitService _fileVisitService;
    private readonly Elravo.UI.Core.Services.ISettingStoreToXMLService _settingStoreToXMLService;
    private readonly Elravo.UI.Core.Services.ISettingStoreService _settingStoreService;
    private Timer _timer;
    private bool _stillCalled;
    private bool disposedValue;

    /// <summary>
    /// The three services are resolved from the MvvmCross container here, once per instance, so
    /// they must already be registered when the plugin is constructed. The IDataStoreService used
    /// for button registrations is resolved later, on each call.
    /// </summary>
    public WorkflowServicePlugin(Elravo.UI.Core.Services.IDirectory workflowDirectory)
    {
        _lockObj = new object();
        _workflowDirectory = workflowDirectory;
        _fileVisitService = Mvx.IoCProvider.Resolve<Elravo.UI.Core.Services.IFileVisitService>();
        _settingStoreToXMLService = Mvx.IoCProvider.Resolve<Elravo.UI.Core.Services.ISettingStoreToXMLService>();
        _settingStoreService = Mvx.IoCProvider.Resolve<Elravo.UI.Core.Services.ISettingStoreService>();
    }

    private bool IsValidWorkflow(string workflowFilePath)
    {
        return true;
    }

    /// <summary>
    /// Each command maps to exactly one status and a JSON body encoded in the request's own
    /// CharSet (the error body in UTF-8 when that CharSet can't be used). The UnknownError
    /// starting status is only a placeholder, and every branch below overwrites it.
    /// </summary>
    public override CommandResponse ProcessCommandResponse(CommandRequest request)
    {
        // The reply echoes the request's Category and CommandKind, so the caller can pair it with
        // its request whichever branch sets the status.
        CommandResponse response = new CommandResponse
        {
            Category = request.Category,
            CommandKind = request.CommandKind,
            Status = (byte)ResponseStatus.UnknownError,
            Content = null
        };
        try
        {
            // The raw command byte is cast to the enum. A value that matches none of the cases
            // goes to default and is answered with MalformedData.
            switch ((CommandKind)request.CommandKind)
            {
                // Both registration commands are handled by ExecuteButtonRegistration, which
                // writes status and content straight into this response object. The two cases
                // differ only in the boolean passed on as isNetwork.
                case CommandKind.RegisterUsbButtonWorkflow:
                    ExecuteButtonRegistration(response, request, true);
                    break;
                case CommandKind.RegisterNetworkButtonWorkflow:
                    ExecuteButtonRegistration(response, request, false);
                    break;
                case CommandKind.ExecuteWorkflow:
                    {
                        // The body is decoded and parsed before anything is logged, so an
                        // undecodable CharSet or bad JSON throws here and lands in the outer catch
                        // as MalformedData with the exception text.
                        var message = CommonCommand.DeserializeFromJson<WorkflowCommand.Message.ExecuteWorkflowRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                        logger.OutputLog("ExecuteWorkflow command is requested.");
                        if (request.Content != null)
                        {
                            logger.OutputLog("Request Data : ");
                            logger.OutputLog(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                        }
                        // A null or empty path means no workflow has this ID, and the request is
                        // answered with NotFound.
                        var workflowFilePath = WorkflowUtil.FindWorkflowFilePath(_fileVisitService, _workflowDirectory, message.ID);
                        if (!string.IsNullOrEmpty(workflowFilePath))
                        {
                            if (IsValidWorkflow(workflowFilePath))
                            {
                                // The workflow is looked up a second time by the same ID, this
                                // time as an object, because GetScannerInfo needs the workflow
                                // rather than its path.
                                var deviceInfo = WorkflowUtil.GetScannerInfo(WorkflowUtil.FindWorkflow(_fileVisitService, _workflowDirectory, message.ID));
                                var pushWorkflowService = new PushWorkflowService(deviceInfo, message.ID, ScanType.Unknown);
                                // Fire-and-forget: the service starts two seconds later on the
                                // thread pool, while Ok is returned at once. The Ok status
                                // therefore only means the workflow was found and scheduled. An
                                // exception inside StartWorkflow never reaches the catch block
                                // below.
                                Task.Run(async () =>
                                {
                                    await Task.Delay(2000);
                                    await pushWorkflowService.StartWorkflow();
                                });

                                var responseMessage = new WorkflowCommand.Message.ExecuteWorkflowResponse();
                                response.Status = (byte)ResponseStatus.Ok;
                                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(responseMessage), (CodePage)request.CharSet);
                            }
                            else
                            {
                                var errorMessage = new ErrorMessage
                                {
                                    Message = "Specified workflow could not be executed."
                                };
                                response.Status = (byte)ResponseStatus.WorkflowCancel;
                                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage), (CodePage)request.CharSet);
                            }
                        }
                        else
                        {
                            var errorMessage = new ErrorMessage
                            {
                                Message = "Specified workflow is not found."
                            };
                            response.Status = (byte)ResponseStatus.NotFound;
                            response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage), (CodePage)request.CharSet);
                        }
                        break;
                    }
                case CommandKind.ListWorkflows:
                    // Called before the request is parsed, so it still runs when the body later
                    // turns out to be malformed.
                    ActivateWindowService.ActivateWindow();
                    var messageListRequest = CommonCommand.DeserializeFromJson<ListWorkflowsRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                    logger.OutputLog("ListWorkflows command is requested.");
                    logger.OutputLog("Request Data : ");
                    logger.OutputLog(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                    // Only writes log lines, one per push workflow, saying whether it would be
                    // skipped. It changes neither matchedItems nor the response.
                    DebugWorkflowInfo(_fileVisitService, _workflowDirectory, messageListRequest.ModelName, messageListRequest.SerialNumber, true);
                    var matchedItems = WorkflowUtil.FindWorkflows(_fileVisitService, _workflowDirectory, _settingStoreToXMLService, _settingStoreService, messageListRequest.ModelName, messageListRequest.SerialNumber, true);

                    // Starts false, so NextPage reports no further pages unless GetMatchedItems
                    // sets the flag.
                    bool remainLists = false;
                    // Only this result decides the answer, and a null list is sent as NotFound.
                    // NextPage carries the flag that GetMatchedItems sets through its ref
                    // parameter.
                    var resultIDs = WorkflowUtil.GetMatchedItems(matchedItems, messageListRequest.StartIndex, messageListRequest.Count, messageListRequest.SortOrder, ref remainLists, request.CharSet);
                    if (resultIDs != null)
                    {
                        var responseMessage = new WorkflowCommand.Message.ListWorkflowsResponse
                        {
                            Workflows = resultIDs,
                            NextPage = remainLists
                        };
                        response.Status = (byte)ResponseStatus.Ok;
                        response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(responseMessage), (CodePage)request.CharSet);
                    }
                    else
                    {
                        var errorMessage = new ErrorMessage
                        {
                            Message = "Workflows matched with specified parameter are not found."
                        };
                        response.Status = (byte)ResponseStatus.NotFound;
                        response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage), (CodePage)request.CharSet);
                    }
                    break;
                case CommandKind.ListNetworkWorkflows:
                    ActivateWindowService.ActivateWindow();
                    var messageNetworkListRequest = CommonCommand.DeserializeFromJson<ListWorkflowsRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                    // Logs the same text as ListWorkflows. In the log the two commands differ only
                    // in the Interface value that DebugWorkflowInfo prints next.
                    logger.OutputLog("ListWorkflows command is requested.");
                    logger.OutputLog("Request Data : ");
                    logger.OutputLog(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                    // Mirrors ListWorkflows step for step, except that false instead of true goes
                    // to both DebugWorkflowInfo and FindWorkflows.
                    DebugWorkflowInfo(_fileVisitService, _workflowDirectory, messageNetworkListRequest.ModelName, messageNetworkListRequest.SerialNumber, false);
                    var networkMatchedItems = WorkflowUtil.FindWorkflows(_fileVisitService, _workflowDirectory, _settingStoreToXMLService, _settingStoreService, messageNetworkListRequest.ModelName, messageNetworkListRequest.SerialNumber, false);

                    bool networkRemainLists = false;
                    // Same paging rule as ListWorkflows: a null list is sent as NotFound,
                    // otherwise NextPage carries the ref flag.
                    var networkResultIDs = WorkflowUtil.GetMatchedItems(networkMatchedItems, messageNetworkListRequest.StartIndex, messageNetworkListRequest.Count, messageNetworkListRequest.SortOrder, ref networkRemainLists, request.CharSet);
                    if (networkResultIDs != null)
                    {
                        var responseMessage = new WorkflowCommand.Message.ListWorkflowsResponse
                        {
                            Workflows = networkResultIDs,
                            NextPage = networkRemainLists
                        };
                        response.Status = (byte)ResponseStatus.Ok;
                        response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(responseMessage), (CodePage)request.CharSet);
                    }
                    else
                    {
                        var errorMessage = new ErrorMessage
                        {
                            Message = "Workflows matched with specified parameter are not found."
                        };
                        response.Status = (byte)ResponseStatus.NotFound;
                        response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage), (CodePage)request.CharSet);
                    }
                    break;
                case CommandKind.GetWorkflowDetail:
                    ActivateWindowService.ActivateWindow();
                    var messageDetailRequest = CommonCommand.DeserializeFromJson<GetWorkflowDetailRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                    logger.OutputLog("GetWorkflowDetail command is requested.");
                    logger.OutputLog("Request Data : ");
                    logger.OutputLog(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                    // A null result means no workflow carries this ID, and the request is answered
                    // with NotFound instead of a detail body.
                    var workflow = WorkflowUtil.FindWorkflow(_fileVisitService, _workflowDirectory, messageDetailRequest.ID);
                    if (workflow is not null)
                    {
                        // The request's CharSet is passed in as well, so the detail object is
                        // built with the same encoding the reply is serialized in.
                        var resultInfo = WorkflowUtil.CreateWorkflowDetail(workflow, request.CharSet);
                        response.Status = (byte)ResponseStatus.Ok;
                        response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(resultInfo), (CodePage)request.CharSet);
                    }
                    else
                    {
                        var errorMessage = new ErrorMessage
                        {
                            Message = "Specified workflow is not found. It might be removed already."
                        };
                        response.Status = (byte)ResponseStatus.NotFound;
                        response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage), (CodePage)request.CharSet);
                    }
                    break;
                default:
                    {
                        var errorMessage = new ErrorMessage
                        {
                            Message = "Passed data could not be interpreted. Please confirm protocol spec."
                        };
                        response.Status = (byte)ResponseStatus.MalformedData;
                        response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage), (CodePage)request.CharSet);
                        break;
                    }
            }
        }
        catch (Exception ex)
        {
            var errorMessage = new ErrorMessage
            {
                Message = ex.Message
            };
            response.Status = (byte)ResponseStatus.MalformedData;
            // Encoding the error with the request's CharSet may fail for the same reason the
            // request did, hence the nested attempt.
            try
            {
                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage), (CodePage)request.CharSet);
            }
            catch (Exception)
            {
                // The request's CharSet itself can't be used, so the error goes back in UTF-8.
                response.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage));
            }
        }

        return response;
    }

    /// <summary>
    /// Fills commandResponse in place and has no catch of its own, so any exception goes to the
    /// caller. Inside ProcessCommandResponse that is the outer catch.
    /// </summary>
    public void ExecuteButtonRegistration(CommandResponse commandResponse, CommandRequest request, bool isNetwork)
    {
        var message = CommonCommand.DeserializeFromJson<WorkflowCommand.Message.ExecuteButtonWorkflowRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
        logger.OutputLog("ExecuteWorkflow command is requested.");
        if (request.Content != null)
        {
            logger.OutputLog("Request Data : ");
            logger.OutputLog(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
        }
        // Button registrations are searched in the data store's own directory, not in the workflow
        // directory given to the constructor.
        var buttonRegistrationDirectory = Mvx.IoCProvider.Resolve<Elravo.UI.Core.Services.IDataStoreService>().GetButtonRegistrationDataDirectory();
        // Returns a pair. Item1 is the string tested for emptiness and validity. Item2 is the
        // registered workflow, which supplies both the scanner info and the Uuid used to start it.
        var resultID = WorkflowUtil.FindButtonRegistration(_fileVisitService, buttonRegistrationDirectory, message.SerialNumber, message.ModelName, message.ButtonNumber, isNetwork);
        // An empty or null Item1 means no registration matches this serial, model, button number
        // and interface, and the answer is NotFound.
        if (!string.IsNullOrEmpty(resultID.Item1))
        {
            if (IsValidWorkflow(resultID.Item1))
            {
                var deviceInfo = WorkflowUtil.GetScannerInfo(resultID.Item2);
                // This uses the button-specific service, built from the registration's Uuid. It is
                // scheduled with the same two-second delay and the same fire-and-forget rule as
                // ExecuteWorkflow.
                var pushWorkflowService = new PushButtonWorkflowService(deviceInfo, resultID.Item2.Uuid);
                Task.Run(async () =>
                {
                    await Task.Delay(2000);
                    await pushWorkflowService.StartWorkflow();
                });

                var responseMessage = new WorkflowCommand.Message.ExecuteButtonWorkflowResponse();
                commandResponse.Status = (byte)ResponseStatus.Ok;
                commandResponse.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(responseMessage), (CodePage)request.CharSet);
            }
            else
            {
                var errorMessage = new ErrorMessage
                {
                    Message = "Specified workflow could not be executed."
                };
                commandResponse.Status = (byte)ResponseStatus.WorkflowCancel;
                commandResponse.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage), (CodePage)request.CharSet);
            }
        }
        else
        {
            var errorMessage = new ErrorMessage
            {
                Message = "Specified workflow is not found."
            };
            commandResponse.Status = (byte)ResponseStatus.NotFound;
            commandResponse.Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(errorMessage), (CodePage)request.CharSet);
        }
    }

    /// <summary>
    /// Diagnostics only: it repeats the list filter's criteria over every workflow and logs a Skip
    /// decision for each push workflow with device info. It returns nothing and filters nothing.
    /// </summary>
    private void DebugWorkflowInfo(Elravo.UI.Core.Services.IFileVisitService fileVisitService, Elravo.UI.Core.Services.IDirectory targetDirectory, string modelName, string serial, bool forNetwork)
    {
        logger.OutputLog(string.Format("Target : Model Name = {0}, Serial Number = {1}, Interface = {2}", modelName, serial, forNetwork ? "Network" : "USB"));
        var workflows = WorkflowUtil.GetWorkflows(fileVisitService, targetDirectory);
        foreach (var workflow in workflows)
        {
            // Workflows that are not push workflows produce no log line at all.
            if (workflow.WorkflowType == Elravo.Common.Descriptor.Workflow.Workflow.Types.WorkflowType.WorkflowTypePush)
            {
                var scannerInfo = WorkflowUtil.GetScannerInfo(workflow);
                if (scannerInfo is not null)
                {
                    logger.OutputLog(string.Format("Workflow : Model Name = {0}, Serial Number = {1}, Interface = {2}", scannerInfo.ModelName, scannerInfo.SerialNumber, scannerInfo.ConnectionInfo.Interface.ToString()));
                }
                else
                {
                    // With no scanner info there is nothing to compare, so the loop moves on and
                    // writes no Skip line for this workflow.
                    logger.OutputLog(string.Format("No DeviceInfo : {0}", workflow.Uuid));
                    continue;
                }
                // Each criterion below can only set the flag and never clear it, so a single
                // mismatch is enough to mark the workflow as skipped.
                bool skipFlag = false;
                // forNetwork true requires a Network interface, and false requires Usb. Any other
                // interface value is skipped either way.
                if (forNetwork)
                {
                    if (scannerInfo.ConnectionInfo.Interface != ConnectionType.Network)
                    {
                        skipFlag = true;
                    }
                }
                else
                {
                    if (scannerInfo.ConnectionInfo.Interface != ConnectionType.Usb)
                    {
                        skipFlag = true;
                    }
                }
                // An empty model name matches everything. Otherwise the names match if they are
                // equal ignoring case, or if either one contains the other, using a case-sensitive
                // Contains. Example: "X-100" against "X-100 Pro" matches through Contains, while
                // "x-100" against "X-100 Pro" is skipped because neither the equality nor the
                // case-sensitive Contains holds.
                if (!string.IsNullOrEmpty(modelName))
                {
                    if (!string.Equals(modelName, scannerInfo.ModelName, StringComparison.InvariantCultureIgnoreCase) && !scannerInfo.ModelName.Contains(modelName) && !modelName.Contains(scannerInfo.ModelName))
                    {
                        skipFlag = true;
                    }
                }
                // Serial numbers must match exactly, ignoring case, with no containment. An empty
                // serial matches any workflow.
                if (!string.IsNullOrEmpty(serial))
                {
                    if (!string.Equals(serial, scannerInfo.SerialNumber, StringComparison.InvariantCultureIgnoreCase))
                    {
                        skipFlag = true;
                    }
                }
                logger.OutputLog(string.Format("Skip : {0}", skipFlag.ToString()));
            }
        }
    }

    /// <summary>
    /// Standard dispose pattern. disposedValue makes any second call a no-op, and the timer is
    /// disposed and set to null only when called with disposing true.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                if (_timer is not null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
            disposedValue = true;
        }
    }

    /// <summary>
    /// Public entry point. It always passes disposing true, so the timer is released here.
    /// </summary>
    public void Dispose()
    {
        Dispose(disposing: true);
    }
}
