/*
 * Builds and edits per-button registration settings, where each button number carries a workflow
 * made of a serialized scan job plus a pair of filter and output jobs.
 * GetDefaultButtonRegistrationSettingInfo loops over the device's button count and asks
 * GetDefaultButtonRegistrationParam for each button's default workflow.
 * UpdateButtonRegistrationSettingInfo replaces the workflow of one button in place, or appends a
 * new entry when that button is absent. GetRedirectedButtonRegistrationParam swaps the filter and
 * output jobs of an existing workflow for those of a chosen output action. Settings objects are
 * never changed in place; each change goes through CreateBuilder and Build and yields a new
 * object.
 */
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Log;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public class ButtonRegistrationSettingParameterService : IButtonRegistrationSettingParameterService
    {
        /// <summary>
        /// Resolved from the Mvx container when the instance is constructed, so
        /// IDisplayStringService must be registered before this service is created; it supplies the
        /// "APP_BUTTON_NAME" prefix used in both default and updated workflow names.
        /// </summary>
        IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        /// <summary>
        /// Create default button registration setting info
        /// </summary>
        public ButtonRegistrationSettingInfo GetDefaultButtonRegistrationSettingInfo(ScanCapability scanCapability, DeviceInfoCapability deviceInfoCapability)
        {
            // Both flags start as true in a default setting; the per-button entries are added
            // below.
            ButtonRegistrationSettingInfo.Builder buttonRegistrationSettingInfoBuilder = ButtonRegistrationSettingInfo.CreateBuilder();
            buttonRegistrationSettingInfoBuilder.SetIsSetButtonRegistration(true);
            buttonRegistrationSettingInfoBuilder.SetIsFirsttimeEwsGuidance(true);

            // Button numbers are 1-based and the limit is inclusive, so a device reporting 3
            // buttons yields entries 1, 2 and 3 in that order; a count of 0 or less yields a
            // setting with an empty button list.
            for (int buttonNumber = 1; buttonNumber <= deviceInfoCapability.NumberOfButtonsForButtonRegistration; buttonNumber++)
            {
                ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.Builder buttonRegistrationSettiongBuilder = ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.CreateBuilder();
                buttonRegistrationSettiongBuilder.SetButtonNumber(buttonNumber);

                // Each button gets its own freshly built default workflow, so the entries share no
                // builder state and differ only in the number in their names.
                Workflow workflow = GetDefaultButtonRegistrationParam(buttonNumber, scanCapability, deviceInfoCapability);
                buttonRegistrationSettiongBuilder.SetButtonRegistrationParam(workflow);

                /// Add item to button registration settings list.
                buttonRegistrationSettingInfoBuilder.AddButtonRegistrationSettings(buttonRegistrationSettiongBuilder.Build());
            }

            return buttonRegistrationSettingInfoBuilder.Build();
        }

        public Workflow GetDefaultButtonRegistrationParam(int buttonNumber, ScanCapability scanCapability, DeviceInfoCapability deviceInfoCapability)
        {
            // Get resolve
            IDefaultSettingService defaultSettingService = Mvx.Resolve<IDefaultSettingService>();
            // Both services are resolved on every call rather than cached in fields.
            ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();

            /// Get default scan setting
            UIScanSettingManageService uiScanSettingManageService = new UIScanSettingManageService();
            // The default UI scan setting is built for ScanMode.ButtonRegistration with preset
            // values as defaults, then serialized into the scan job; a UIScanCapability is created
            // from scanCapability separately for each of the two calls.
            SerializedJob uiScanSerializedJob = uiScanSettingManageService.GetDefaultUIScanSetting(deviceInfoCapability, UIScanCapability.CreateUIScanCapability(scanCapability), localizeService, defaultSettingService, PresetSettingType.ValueAsDefaultSetting, scanCapability, ScanMode.ButtonRegistration)
                                    .GetSerializedJob(deviceInfoCapability, UIScanCapability.CreateUIScanCapability(scanCapability), null,  PresetSettingType.ValueAsDefaultSetting);

            /// Get default file action setting
            WorkflowActionSettingContainer settingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL, ScanMode.ButtonRegistration);
            // Uses the save-to-local default, so a fresh default button always saves locally;
            // Item1 and Item2 are passed on in that order below.
            var jobs = settingContainer.GetFilterAndOutputJobs(null, ScanAction.SaveToLocal);

            // The inner call builds a Partial workflow from the scan job and the two jobs; the
            // outer call wraps it with false and the display name, e.g. button 2 becomes the
            // APP_BUTTON_NAME text followed by " 2".
            return WorkflowManager.CreateWorkflow(WorkflowManager.CreatePartialWorkflow(WorkflowManager.CreatePartialWorkflow(Workflow.Types.WorkflowType.Partial, uiScanSerializedJob, jobs.Item1, jobs.Item2), false, displayStringService.GetString("APP_BUTTON_NAME") + " " + buttonNumber));
        }

        public ButtonRegistrationSettingInfo CopyButtonRegistrationSettingInfo(ButtonRegistrationSettingInfo buttonRegistrationSettingInfo)
        {
            // Rebuilding from a builder seeded with the input gives a separate settings object, so
            // later builder edits to the copy do not touch the caller's object.
            return ButtonRegistrationSettingInfo.CreateBuilder(buttonRegistrationSettingInfo).Build();
        }

        public ButtonRegistrationSettingInfo UpdateButtonRegistrationSettingInfo(int buttonNumber, Workflow newButtonRegistrationSettingParam, ButtonRegistrationSettingInfo currentButtonRegistrationSettingInfo)
        {
            ButtonRegistrationSettingInfo.Builder buttonRegistrationSettingInfoBuilder = ButtonRegistrationSettingInfo.CreateBuilder(currentButtonRegistrationSettingInfo);

            // The incoming workflow is normalized through CreateWorkflow before renaming.
            Workflow workflow = WorkflowManager.CreateWorkflow(newButtonRegistrationSettingParam);
            // The description is replaced by a new one that carries only the name, so any other
            // description fields of the incoming workflow are dropped; the name follows the same
            // pattern as defaults, e.g. button 4 gets the APP_BUTTON_NAME text plus " 4".
            workflow = Workflow.CreateBuilder(workflow).SetDescription(WorkflowDescription.CreateBuilder().SetName(displayStringService.GetString("APP_BUTTON_NAME") + " " + buttonNumber).Build()).Build();

            // Each entry is paired with its list index so the matching entry can be replaced at
            // the same position; if several entries share the number, only the first is found, and
            // a null current setting makes the result null.
            var curentbuttonRegisetrationSetting = currentButtonRegistrationSettingInfo?.ButtonRegistrationSettingsList.Select((e, i) => new { e, i }).FirstOrDefault(e => e.e.ButtonNumber == buttonNumber);

            // No entry for this button number, so a new one is appended at the end of the list.
            if (curentbuttonRegisetrationSetting == null)
            {
                var buttonRegisterationSetting = ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting.CreateBuilder()
                                                                                                                .SetButtonNumber(buttonNumber)
                                                                                                                .SetButtonRegistrationParam(workflow);

                // Only the button number and workflow are set on the appended entry.
                buttonRegistrationSettingInfoBuilder.AddButtonRegistrationSettings(buttonRegisterationSetting.Build());

                return buttonRegistrationSettingInfoBuilder.Build();
            }
            else
            {
                // Seeding the builder from the found entry keeps its other fields; only the
                // workflow is replaced.
                var buttonRegisterationSetting = ButtonRegistrationSettingInfo.Types.ButtonRegistrationSetting
                                                                                    .CreateBuilder(curentbuttonRegisetrationSetting.e)
                                                                                    .SetButtonRegistrationParam(workflow);

                // Setting at the found index keeps the list's order and length unchanged.
                return buttonRegistrationSettingInfoBuilder.SetButtonRegistrationSettings(curentbuttonRegisetrationSetting.i, buttonRegisterationSetting.Build())
                                                           .Build();
            }
        }

        /// <summary>
        /// Returns the given workflow with its filter and output jobs replaced by the defaults for
        /// outputActionType, or null when the action type has no case here.
        /// </summary>
        public Workflow GetRedirectedButtonRegistrationParam(WorkflowActionType outputActionType, Workflow buttonRegistrationSettingParam)
        {
            WorkflowActionSettingContainer settingContainer = null;
            SerializedJob saveJob;
            Tuple<SerializedJob, SerializedJob> filterAndSaveJobs = null;

            // Any action type not listed leaves filterAndSaveJobs null and falls through to the
            // logging path.
            switch (outputActionType)
            {
                // Local save, open-in-application and e-mail take both jobs from
                // GetFilterAndOutputJobs with the matching ScanAction.
                case WorkflowActionType.SaveLocal:
                    settingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL, ScanMode.ButtonRegistration);
                    filterAndSaveJobs = settingContainer.GetFilterAndOutputJobs(null, ScanAction.SaveToLocal);
                    break;
                case WorkflowActionType.OpenApplication:
                    settingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionSetting.Types.FileActionType.OPEN_APPLICATION, ScanMode.ButtonRegistration);
                    filterAndSaveJobs = settingContainer.GetFilterAndOutputJobs(null, ScanAction.OpenInApp);
                    break;
                case WorkflowActionType.SendEmail:
                    settingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionSetting.Types.FileActionType.SEND_EMAIL, ScanMode.ButtonRegistration);
                    filterAndSaveJobs = settingContainer.GetFilterAndOutputJobs(null, ScanAction.SendEmail);
                    break;
                // Cloud, SharePoint and FTP instead pair a local save job as Item1 with a
                // service-specific save job as Item2, built from the default container's own
                // settings.
                case WorkflowActionType.SaveCloud:
                    settingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_CLOUD, ScanMode.ButtonRegistration);
                    var localJob = settingContainer.GetSaveFileToLocalJob(null);
                    saveJob = settingContainer.
                                GetSaveFileToCloudJob(null,
                                                      settingContainer.SelectedCloudServiceType,
                                                      Services.Cloud.CloudOutputDirService.OutputDir,
                                                      settingContainer.FileActionSetting.ShouldOpenCloudPage,
                                                      settingContainer.FileSaveSetting.FileNameRule,
                                                      settingContainer.FileActionSetting.ShouldOverwrite);

                    filterAndSaveJobs = new Tuple<SerializedJob, SerializedJob>(localJob, saveJob);
                    break;
                case WorkflowActionType.SaveToSharePoint:
                    settingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_SHARERPOINT, ScanMode.ButtonRegistration);
                    var localJob1 = settingContainer.GetSaveFileToLocalJob(null);
                    saveJob = settingContainer.
                                GetSaveFileToSharePointJob(null,
                                                           settingContainer.FileActionSetting.SharepointUrl,
                                                           settingContainer.FileActionSetting.ShouldOpenSharepointPage,
                                                           settingContainer.FileSaveSetting.FileNameRule,
                                                           settingContainer.FileActionSetting.ShouldOverwrite);

                    filterAndSaveJobs = new Tuple<SerializedJob, SerializedJob>(localJob1, saveJob);
                    break;
                case WorkflowActionType.SaveToFTP:
                    settingContainer = WorkflowActionSettingContainer.CreateDefaultWorkflowActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_FTP, ScanMode.ButtonRegistration);
                    var localJob2 = settingContainer.GetSaveFileToLocalJob(null);
                    saveJob = settingContainer.
                                GetSaveFileToFTPJob(null,
                                                           settingContainer.FileActionSetting.FtpServerSetting,
                                                           settingContainer.FileSaveSetting.FileNameRule,
                                                           settingContainer.FileActionSetting.ShouldOverwrite);

                    filterAndSaveJobs = new Tuple<SerializedJob, SerializedJob>(localJob2, saveJob);
                    break;
            }

            if (filterAndSaveJobs != null)
            {
                // Item1 and Item2 go in that order together with the caller's workflow, and the
                // result is wrapped through CreateWorkflow as in the other methods.
                return WorkflowManager.CreateWorkflow(WorkflowManager.UpdateFilterAndOutputInWorkflow(filterAndSaveJobs.Item1, filterAndSaveJobs.Item2, buttonRegistrationSettingParam));
            }

            // The log write runs on a pool thread and is waited on inside that task, so the caller
            // is not blocked; the task is not observed, so a failed write goes unnoticed.
            Task.Run(() => { LogOutput.GetInstance().WriteAsync(LogOutput.Event.error, "Unexpected error filterAndSaveJobs is not exist", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(outputActionType)).Wait(); });

            // Callers must handle null for unsupported action types.
            return null;
        }
    }
}
