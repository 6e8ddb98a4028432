/*
 * Maps print, scan, copy and device-status values to icon strings, mostly through Get overloads
 * chosen by argument type. Cloud services, workflows and machine-setting buttons have named
 * methods instead. Two methods return object rather than string, for icons taken from a file path
 * or from an external app's settings.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using WorkflowHandling = Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.Services
{
    public interface IDisplayIconService
    {
        string Get(PrintMediaType mediaType);
        string Get(MediaSize mediaSize);
        /// <summary>
        /// Borderless is a plain bool, so it has its own named method rather than a Get overload.
        /// </summary>
        string GetBorderless(bool borderless);
        string Get(LayoutType layoutType);
        string Get(Duplex duplex);
        string GetCardSlotDuplexON();
        string Get(PrintColor printColorType);
        string Get(PrintQualityType printQualityType);
        string Get(PrintInputTray printInputTray);
        string Get(PrintOutputBin printOutputBin);

        string Get(ScanAction action);
        string Get(ScanActionMulti actionMulti);

        string Get(UIDocumentSize documentSize);

        string Get(ScanColorType scanColorType);
        string Get(DeviceStatusType deviceStatusType);

        string Get(Resolution resolution);

        /// <summary>
        /// Each cloud service type has three icon forms: large, managed and a small managed symbol.
        /// </summary>
        string GetCloudLargeIcon(CloudServiceType serviceType);
        string GetCloudManagedIcon(CloudServiceType serviceType);
        string GetCloudManagedSmallSymbolIcon(CloudServiceType serviceType);

        string GetColorIcon(string colorShortName);

        string GetStatusLargeIcon(DeviceStatusType type);

        #region Copy

        /// <summary>
        /// A copy layout icon depends on both the layout and its orientation, so both are passed.
        /// </summary>
        string Get(CopyLayout pagelayout, CopyLayoutOrientation layoutOrientation);
        string Get(CopyRemoveBackgroundMono removeBackgroundMono);
        string Get(CopyRemoveBackgroundColor removeBackgroundColor);
        string Get(CopySelection5 density);
        string Get(CopyQuality quality);
        string Get(CopyPaperType paperType);
        string Get(CopyPaperSize paperSize);
        #endregion

        /// <summary>
        /// Returns object, so callers must know the image type the implementation extracts from the
        /// file.
        /// </summary>
        object ExtractAssociatedIcon(string filePath);
        object GetExternalAppIcon(ExternalAppSetting setting);

        /// <summary>
        /// Workflow icon parts come as background, frame, action icons, output-job icon and mark.
        /// Each part except the action icons has a Managed counterpart below.
        /// </summary>
        string GetWorkflowBackground();
        string GetWorkflowAction(WorkflowHandling.WorkflowActionType action);
        string GetWorkflowFrame(WorkflowIconFrameType type);
        /// <summary>
        /// Output-job icons are chosen by a job id string rather than by an enum.
        /// </summary>
        string GetWorkflowOutputJobIcon(string jobId);
        string GetWorkflowActionIcon(WorkflowHandling.WorkflowActionType type);
        string GetWorkflowMark(WorkflowIconMarkType type);
        string GetManagedWorkflowBackground();
        string GetManagedWorkflowFrame(WorkflowIconFrameType type);
        string GetManagedWorkflowOutputJobIcon(string jobId);
        string GetManagedWorkflowMark(WorkflowIconMarkType type);

        /// <summary>
        /// Guidance dialog icons are keyed by the view model's nested page and content-type enums.
        /// </summary>
        string Get(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage page);
        string Get(WorkflowGuidanceDialogViewModel.ContentType contentType);

        /// <summary>
        /// Machine-setting button icons are chosen by device category, the same key used for the
        /// button title in IDisplayNameService.
        /// </summary>
        string GetMachineSettingButtonIcon(DeviceInfoCapability.Types.DeviceCategory category);
    }
}
