/*
 * Lets the user pick an output directory and export a set of workflows into it as files, one file
 * per workflow. The constructor resolves services and loads the stored export setting, or builds a
 * default from the default export path. BrowseCommand replaces the setting's output directory.
 * ExportCommand writes each workflow on a background task while a busy indicator is shown. It then
 * returns to the main thread to hide the indicator, report the first failure and close the dialog.
 * CancelCommand closes the dialog without exporting.
 */
namespace Elravo.UI.Core.ViewModels
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows;

    using MvvmCross.Platform;

    using Elravo.Libraries.Common.Util;
    using Elravo.Common.Descriptor.Application;
    using Elravo.Common.Descriptor.Workflow;
    using Elravo.UI.Core.DisplayObjects;
    using Elravo.UI.Core.Services;
    using Elravo.UI.Core.Util;
    using Elravo.UI.Core.ValueObjects;
    using ErrorData = Elravo.Common.Error.ElravoErrorInfo;
    using Elravo.Common.Error;
    using Elravo.Common.Log;

    #endregion

    public class ExportWorkflowSettingViewModel : MvvmCross.Core.ViewModels.MvxViewModel
    {
        // Properties --------------------

        private IDisplayNameService displayNameService;
        private IDisplayStringService displayStringService;
        private IFileService fileService;
        private IExternalFileOpenService directoryOpenService;

        private ISettingStoreService settingStoreService;
        private IErrorMessageService errorMessageService;

        private IExportWorkflowSettingDialogService exportWorkflowSettingDialogService;
        private ErrorDialogManager errorDialogManager;

        /// <summary>
        /// Enumerated once per export run, from the background task.
        /// </summary>
        private IEnumerable<WorkflowDisplayObject> exportWorkflows;
        /// <summary>
        /// Immutable setting that is replaced as a whole through its builder; its output directory
        /// is stored again after each successful export.
        /// </summary>
        private ExportWorkflowSetting exportWorkflowSetting;

        public string Title
        {
            get { return this.displayNameService.Get(DialogType.ExportSetting); }
        }

        public IDirectory DestinationDirectory
        {
            // Resolves a fresh IDirectory from the stored path on every read, so each use during
            // export asks the file service again.
            get { return this.fileService.GetDirectory(this.exportWorkflowSetting.OutputDirectory); }
            set
            {
                // A change is applied only when the path differs, so choosing the current
                // directory again neither rebuilds the setting nor raises a notification.
                if (this.exportWorkflowSetting.OutputDirectory != value.Path)
                {
                    // The builder starts from a copy of the current setting and replaces only the
                    // output directory.
                    this.exportWorkflowSetting =
                        ExportWorkflowSetting.CreateBuilder(this.exportWorkflowSetting)
                            .SetOutputDirectory(value.Path)
                            .Build();

                    this.RaisePropertyChanged(() => this.DestinationDirectory);
                }
            }
        }

        // Commands -----------------------

        private ElravoMvxCommand browseCommand;
        public ElravoMvxCommand BrowseCommand
            => this.browseCommand ?? (this.browseCommand = new ElravoMvxCommand(async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                // The directory picker opens at the current destination.
                var workflowDirectory = this.directoryOpenService.GetSelectDirectory(this.DestinationDirectory.Path);

                if (workflowDirectory.Error == FileSystemError.OK)
                {
                    // An OK result with no directory leaves the destination unchanged.
                    if (workflowDirectory.Value != null)
                    {
                        this.DestinationDirectory = workflowDirectory.Value;
                    }
                }
                else
                {
                    // The error dialog manager is created lazily on first error and reused
                    // afterwards.
                    this.errorDialogManager = this.errorDialogManager ?? new ErrorDialogManager();
                    this.errorDialogManager.ShowReadError(workflowDirectory.Error);
                }
            }));

        private ElravoMvxCommand exportCommand;
        public ElravoMvxCommand ExportCommand
            => this.exportCommand ?? (this.exportCommand = new ElravoMvxCommand(async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                // ExportMultiWorkflow only starts a background task, so this command finishes
                // before the export does.
                this.ExportMultiWorkflow();
            }));

        private ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
            => this.cancelCommand ?? (this.cancelCommand = new ElravoMvxCommand(async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                // Closing here stores nothing; the setting is saved only after a successful
                // export.
                this.exportWorkflowSettingDialogService.Dismiss();
            }));

        // Constructors -----------------------

        public ExportWorkflowSettingViewModel(
            IExportWorkflowSettingDialogService exportWorkflowSettingDialogService,
            IEnumerable<WorkflowDisplayObject> exportWorkflows)
        {
            this.displayNameService = Mvx.Resolve<IDisplayNameService>();
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
            this.fileService = Mvx.Resolve<IFileService>();
            this.directoryOpenService = Mvx.Resolve<IExternalFileOpenService>();
            this.errorMessageService = Mvx.Resolve<IErrorMessageService>();
            this.settingStoreService = Mvx.Resolve<ISettingStoreService>();
            this.exportWorkflowSettingDialogService = exportWorkflowSettingDialogService;
            this.exportWorkflows = exportWorkflows;

            // A null result means no setting was stored, so a default built from the workflow
            // export path is used.
            this.exportWorkflowSetting = this.settingStoreService.LoadExportWorkflowSetting();

            if (this.exportWorkflowSetting == null)
            {
                var defaultOutputDirectory = Mvx.Resolve<IDefaultDirectoryService>().GetWorkflowExportPath();

                this.exportWorkflowSetting =
                    ExportWorkflowSetting.CreateBuilder()
                        .SetOutputDirectory(defaultOutputDirectory)
                        .Build();
            }
        }


        // Methods ------------------------

        private void ExportMultiWorkflow()
        {

            // When no import/export service is registered, nothing happens and the dialog stays
            // open.
            if (Mvx.CanResolve<IWorkflowImportExportService>())
            {
                var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                var workflowImportExportService = Mvx.Resolve<IWorkflowImportExportService>();

                // Both values are captured by the task, written only inside the loop, and read on
                // the main thread after the loop ends.
                ErrorInfo errorInfo = null;
                string errorMessage = string.Empty;

                Task.Run(async () =>
                {
                    foreach (var exportWorkflow in this.exportWorkflows)
                    {
                        // A null updated workflow counts as OtherError, and no file write is
                        // attempted for it.
                        var updateWorkflow = workflowImportExportService.UpdateExportWorkflow(exportWorkflow.Workflow, exportWorkflow.IsPushWorkflow);
                        FileSystemResult<bool> exportResult;

                        if (updateWorkflow == null)
                        {
                            exportResult = new FileSystemResult<bool>(false, FileSystemError.OtherError);
                        }
                        else
                        {
                            try
                            {
                                var printModelName = CompanyUtil.RemoveCompanyNameIfNeeded(exportWorkflow.DeviceInfoCapability.ModelName);
                                // The base name joins the display name and the model name, with
                                // the company name removed where needed, using an underscore and
                                // the "bwfl" extension; for example, "Scan" and "X100" give the
                                // base "Scan_X100".
                                var fileName = await FileNameUtility.CreateFileNameAsync(FileNameRule.CreateNamingRules(exportWorkflow.DisplayName + "_" + printModelName, "bwfl", false, false, false, false), this.DestinationDirectory.Path, DateTime.Now, 0, false, false, null);

                                exportResult = this.settingStoreService.SaveExportWorkflow(this.DestinationDirectory, fileName, updateWorkflow);
                            }
                            catch (Exception)
                            {
                                // Any exception during naming or saving becomes OtherError, so the
                                // loop continues with the next workflow.
                                exportResult = new FileSystemResult<bool>(false, FileSystemError.OtherError);
                            }
                        }

                        if (exportResult.Value)
                        {
                            // The setting is saved after every success, so the chosen directory is
                            // remembered if at least one workflow exports.
                            this.settingStoreService.SaveExportWorkflowSetting(this.exportWorkflowSetting);
                        }
                        else
                        {
                            // Only the first failure decides the error shown to the user. Every
                            // failure adds a line to the logged message, so failures A and B
                            // produce the header plus "- [Workflow]A, [Reason]…" and "-
                            // [Workflow]B, [Reason]…".
                            if (errorInfo == null)
                            {
                                errorInfo = this.errorMessageService.GetSaveExportFileErrorInfo(exportResult.Error);
                                errorMessage = "Fail to export one or more workflows.";
                            }

                            errorMessage += "\n- [Workflow]" + exportWorkflow.DisplayName + ", [Reason]" + exportResult.Error;
                        }
                    }

                    // The indicator, logging and dialog calls after the loop are posted to the
                    // main thread.
                    this.InvokeOnMainThread(async () =>
                    {
                        indicator.Dismiss();

                        if (errorInfo != null)
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Warning, errorMessage, LogOutput.TypeCritical);

                            this.errorDialogManager = this.errorDialogManager ?? new ErrorDialogManager();
                            this.errorDialogManager.ShowError(errorInfo, null);
                        }

                        // The dialog closes whether or not any workflow failed.
                        this.exportWorkflowSettingDialogService.Dismiss();
                    });
                });

                // The indicator is shown only after the task has started; it is hidden by the
                // main-thread callback at the end of that task.
                indicator.Show(this.displayStringService.GetString("APP_PROCESSING_FUNCTION"), WindowStartupLocation.CenterOwner);
            }
        }
    }
}
