/*
 * Provides the doubles and data contracts the service tests share: a silent logger, an in-memory
 * store of device connection records, a launcher whose result each test sets, JSON contracts for
 * the workflow listing command, and a plugin that answers it. The assembly attribute turns off
 * parallel test runs, because the tests share fixed pipe names, static default ports and container
 * registrations.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AppControl;
using AppControl.Interface;
using WorkflowAppControlService;
using WorkflowAppControlService.Interface;
using WorkflowCommand.Common;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WorkflowAppControlService.Tests
{
    public class NullLogger : ILogger
    {
        public void OutputLog(string log, string callerName = "")
        {
        }
    }

    /// <summary>
    /// Tests read the public Devices list directly. Every method locks on that list, so calls from
    /// the controller's threads and from the test thread do not interleave.
    /// </summary>
    public class ListConnectionInfoManager : IConnectionInfoManager
    {
        public List<NetworkConnectionInformation> Devices { get; } = new List<NetworkConnectionInformation>();

        public List<NetworkConnectionInformation> LoadConnectionInformation()
        {
            // Returns a copy, so changing the loaded list does not change the store.
            lock (Devices) { return new List<NetworkConnectionInformation>(Devices); }
        }

        public void SaveConnectionInformation(List<NetworkConnectionInformation> lists)
        {
            lock (Devices) { Devices.Clear(); Devices.AddRange(lists); }
        }

        public void AddConnectionInformation(NetworkConnectionInformation addDevice)
        {
            // Works as an upsert keyed on ID: adding dev-1 twice leaves one record, the latest
            // one.
            lock (Devices) { Devices.RemoveAll(d => d.ID == addDevice.ID); Devices.Add(addDevice); }
        }

        public void RemoveConnectionInformation(NetworkConnectionInformation removeDevice)
        {
            lock (Devices) { Devices.RemoveAll(d => d.ID == removeDevice.ID); }
        }
    }

    public class ActionAppLauncher : IAppLauncher
    {
        /// <summary>
        /// The default refuses to launch, so a test that never sets OnLaunch sees the app as unable
        /// to start.
        /// </summary>
        public Func<bool> OnLaunch { get; set; } = () => false;
        public int Launches { get; private set; }

        public bool Launch()
        {
            // Every call is counted, including calls that return false.
            Launches++;
            return OnLaunch();
        }
    }

    [DataContract]
    public class ListWorkflowsRequest
    {
        [DataMember(Name = "modelName")]
        public string ModelName { get; set; }
    }

    [DataContract]
    public class ListWorkflowsResponse
    {
        [DataMember(Name = "names")]
        public string[] Names { get; set; }
    }

    /// <summary>
    /// Plays the app's workflow plugin: lists one workflow named after the requesting model.
    /// </summary>
    public class AppWorkflowPlugin : ServicePlugin
    {
        public override CommandResponse ProcessCommandResponse(CommandRequest request)
        {
            // Decodes the content with the request's own charset, reads ModelName, and answers
            // with one name, Scan for plus the model. It echoes the request's category and kind
            // and encodes the reply in the same charset, so a request for MFC-1 yields the list
            // [Scan for MFC-1].
            var model = CommonCommand.DeserializeFromJson<ListWorkflowsRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet)).ModelName;
            return new CommandResponse
            {
                Category = request.Category,
                CommandKind = request.CommandKind,
                Status = (byte)CommandStatus.Success,
                Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(new ListWorkflowsResponse { Names = new[] { "Scan for " + model } }), (CodePage)request.CharSet),
            };
        }
    }
}
