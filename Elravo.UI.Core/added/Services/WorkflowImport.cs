// Written from their callers (TopViewModel.Listeners.cs's workflow import): the state of an imported workflow, the device it was
// exported from, and the import steps the home screen runs on it. The import itself is WorkflowManager.ImportWorkflow.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public class WorkflowHeader
    {
        public WorkflowHeader(string workflowName)
        {
            this.WorkflowName = workflowName;
        }

        public string WorkflowName { get; }
    }

    /// <summary>
    /// The imported workflow.
    /// </summary>
    public class WorkflowStatusData
    {
        public WorkflowStatusData(Workflow workflow)
        {
            this.Workflow = workflow;
        }

        public Workflow Workflow { get; set; }

        public WorkflowHeader WorkflowHeader
            => new WorkflowHeader(this.Workflow?.Description?.Name is string name && name.Length > 0 ? name : this.Workflow?.Uuid);
    }

    /// <summary>
    /// An action of a workflow with the device it runs on.
    /// </summary>
    public interface IWorkflowActionStatus
    {
        DeviceInfoCapability DeviceInfoCapability { get; }

        string DeviceImagePath { get; }
    }

    /// <summary>
    /// The device the workflow was exported for.
    /// </summary>
    public class OutputWorkflowActionStatus : IWorkflowActionStatus
    {
        public OutputWorkflowActionStatus(DeviceInfoCapability deviceInfoCapability)
        {
            this.DeviceInfoCapability = deviceInfoCapability;
        }

        public DeviceInfoCapability DeviceInfoCapability { get; set; }

        public string DeviceImagePath { get; set; }
    }

    public interface IWorkflowStatus
    {
        WorkflowStatusData WorkflowStatusData { get; }

        OutputWorkflowActionStatus ExportWorkflowActionStatus { get; }
    }

    public class WorkflowStatus : IWorkflowStatus
    {
        public WorkflowStatus(Workflow workflow, DeviceInfoCapability exportDevice)
        {
            this.WorkflowStatusData = new WorkflowStatusData(workflow);
            this.ExportWorkflowActionStatus = new OutputWorkflowActionStatus(exportDevice);
        }

        public WorkflowStatusData WorkflowStatusData { get; }

        public OutputWorkflowActionStatus ExportWorkflowActionStatus { get; }
    }

    /// <summary>
    /// The user's answer to a question.
    /// </summary>
    public enum InquiryResult
    {
        Yes,
        No,
    }

    public static class WorkflowImportExtensions
    {
        /// <summary>
        /// Imports the workflow files for the current device (WorkflowManager.ImportWorkflow saves each one that is
        /// accepted) and returns the imported workflows; an empty list when none could be read.
        /// </summary>
        public static Task<List<WorkflowStatus>> ImportAsync(this IWorkflowImportExportService service, IEnumerable<IFile> files)
        {
            var device = ApplicationService.Instance.DeviceManager.CurrentDevice?.DeviceInfoCapability;
            if (device is null)
            {
                return Task.FromResult(new List<WorkflowStatus>());
            }

            return Task.Run(() => WorkflowManager.ImportWorkflow(device, files, service, Mvx.Resolve<IFileService>(),
                    Mvx.Resolve<ISettingStoreToXMLService>(), Mvx.Resolve<ISettingStoreService>())
                .Where(r => r.ImportWorkflowState == ImportWorkflowState.Success)
                .Select(r => new WorkflowStatus(r.Workflow, device))
                .ToList());
        }

        /// <summary>
        /// Asks the user a yes/no question in a message dialog.
        /// </summary>
        public static async Task<InquiryResult> InquireDialogAsync(this IPrintSourceDialogService service, string message)
        {
            var answer = await Mvx.Resolve<IMessageDialogService>().ShowMessageDialog(message, string.Empty, MessageDialogType.YesNo);
            return answer == MessageDialogResult.Yes ? InquiryResult.Yes : InquiryResult.No;
        }
    }

    /// <summary>
    /// The device contexts that imported workflows run on.
    /// </summary>
    public static class ApplicationSettingUtil
    {
        /// <summary>
        /// The device context of each action's device: the known one, or a new one that is then counted as added. When
        /// <paramref name="updateCapability"/> is set, each context is filled in from its device through
        /// <paramref name="update"/>; a context whose device failed to answer carries the error in Exception.
        /// Contexts are added to the managed devices when <paramref name="register"/> is set, and the first becomes the
        /// current device when <paramref name="select"/> is set.
        /// </summary>
        public static async Task<(List<DeviceContext>, int)> GetDeviceContextsAndDeviceAdded(
            List<IWorkflowActionStatus> statuses, bool register, bool select, bool updateCapability,
            Func<DeviceInfoCapability, string, DeviceContext, Task<List<Tuple<Function, ElravoErrorInfo>>>> update)
        {
            var dm = ApplicationService.Instance.DeviceManager;
            var contexts = new List<DeviceContext>();
            int added = 0;
            foreach (var status in statuses.Where(s => s?.DeviceInfoCapability != null))
            {
                var known = dm.DeviceHistoryList?.FirstOrDefault(c => c.DeviceInfoCapability?.UniqueId == status.DeviceInfoCapability.UniqueId);
                var context = known ?? dm.GetDeviceContext(status.DeviceInfoCapability);
                if (updateCapability)
                {
                    var failed = (await update(status.DeviceInfoCapability, status.DeviceImagePath, context))
                        .FirstOrDefault(r => r.Item2 != null && r.Item2.ElravoCoreErrorCode != ElravoCoreErrorCode.RD_CORE_NORMAL_END);
                    context.Exception = failed is null ? null : new ElravoCoreException(failed.Item2.ElravoCoreErrorCode);
                }

                if (known is null)
                {
                    added++;
                    if (register)
                    {
                        await dm.UpdateDeviceContextAsync(context);
                    }
                }

                contexts.Add(context);
            }

            if (select && contexts.Count > 0)
            {
                await dm.SetCurrentDeviceContext(contexts[0]);
            }

            return (contexts, added);
        }

        /// <summary>
        /// The context of the chosen device, filled in from the device (DeviceContext.Update) behind the progress
        /// dialog. A context whose device failed to answer carries the error in Exception; the second value tells
        /// whether <paramref name="handleAuthorityCareErrors"/> has taken care of the failures.
        /// </summary>
        public static async Task<(DeviceContext, bool)> GetDeviceContext(DeviceInfoCapability deviceInfo, string deviceImagePath,
            Func<List<Tuple<Function, ElravoErrorInfo>>, bool> handleAuthorityCareErrors, Action<bool> showProgressDialog)
        {
            var context = ApplicationService.Instance.DeviceManager.GetDeviceContext(deviceInfo);
            DeviceRegistManager.LastReadContext = context;
            showProgressDialog(true);
            try
            {
                var failed = (await context.Update(deviceInfo, deviceImagePath))
                    .Where(r => r.Item2 != null && r.Item2.ElravoCoreErrorCode != ElravoCoreErrorCode.RD_CORE_NORMAL_END)
                    .ToList();
                context.Exception = failed.Count == 0 ? null : new ElravoCoreException(failed[0].Item2.ElravoCoreErrorCode);
                return (context, failed.Count > 0 && handleAuthorityCareErrors(failed));
            }
            finally
            {
                showProgressDialog(false);
            }
        }

        /// <summary>
        /// Points the imported workflow at the device it will run on.
        /// </summary>
        public static void ReplaceTargetDeviceInfoInWorkflow(ref WorkflowStatus status, DeviceContext deviceContext)
        {
            if (deviceContext?.DeviceInfoCapability != null)
            {
                status.ExportWorkflowActionStatus.DeviceInfoCapability = deviceContext.DeviceInfoCapability;
            }
        }
    }

    public partial class DeviceContext
    {
        /// <summary>
        /// The error of the last request to the device; null when it answered.
        /// </summary>
        public ElravoCoreException Exception { get; set; }

        /// <summary>
        /// The device could not be reached: the connection failed, timed out or there is no network.
        /// </summary>
        public bool IsNetworkError()
        {
            if (this.Exception is null)
            {
                return false;
            }

            var minor = (MinorCode)((ulong)this.Exception.elravoCoreErrorCode & 0xFFFF);
            return minor == MinorCode.ConnectionFailure || minor == MinorCode.NetworkUnavailable || minor == MinorCode.TimeOut || minor == MinorCode.DeviceOffline;
        }
    }

    public static class ElravoCoreExceptionExtensions
    {
        extension(ElravoCoreException exception)
        {
            public ElravoCoreErrorCode CoreErrorCode => exception.elravoCoreErrorCode;
        }

        extension(DeviceInfoCapability device)
        {
            /// <summary>
            /// The id the device is known by.
            /// </summary>
            public string Id => device.UniqueId;

            /// <summary>
            /// The model name shown to the user.
            /// </summary>
            public string GetDisplayModelName() => device.ModelName;

            /// <summary>
            /// The model name shown to the user.
            /// </summary>
            public string ModelDisplayName => device.ModelName;

            /// <summary>
            /// The name the device is known by on its connection: its node name, else its address.
            /// </summary>
            public string DeviceName => string.IsNullOrEmpty(device.ConnectionInfo?.NodeName) ? device.ConnectionInfo?.IpAddress : device.ConnectionInfo.NodeName;
        }
    }

    /// <summary>
    /// The workflow files could not be imported.
    /// </summary>
    public class ImportWorkflowError : ErrorInfo
    {
        public ImportWorkflowError(IDisplayStringService displayStringService)
            : base(Unreadable().Message, Unreadable().Title)
        {
        }

        private static ErrorInfo Unreadable() => Mvx.Resolve<IErrorMessageService>().GetErrorInfo(WorkflowError.Unreadable);
    }

    /// <summary>
    /// The device did not answer; DeviceInfo names it in the message.
    /// </summary>
    public class DeviceUnreachableError : ErrorInfo
    {
        private readonly string message;

        public DeviceUnreachableError(IDisplayStringService displayStringService)
            : base(displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE"), displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE"))
        {
            this.message = this.Message;
        }

        public string DeviceInfo
        {
            set => this.Message = string.IsNullOrEmpty(value) ? this.message : $"{this.message}\n{value}";
        }
    }
}
