/*
 * Shows a modal dialog for editing one file action of a workflow, and builds the action-specific
 * view model that the dialog edits. Show stores the listener, which the dialog's view model can
 * fetch back through GetListener. It then blocks in ShowDialog until Dismiss is called or the user
 * closes the window. The file types offered are narrowed to those that both the scanner and the
 * image converter can output.
 */
using static Elravo.Common.Descriptor.Application.FileActionSetting;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.DisplayObjects;
using Elravo.Common.Descriptor.Application;
using FileType = Elravo.UI.Core.ValueObjects.FileType;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Wpf.Views;
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Services
{
    public class WorkflowFileActionSettingDialogService : IWorkflowFileActionSettingDialogService
    {
        private WorkflowFileActionSettingDialogView window;
        private IWorkflowFileActionSettingDialogListener listener;

        /// <summary>
        /// Does nothing before the first Show. The dialog view model receives this service and can
        /// close the window through it.
        /// </summary>
        public void Dismiss()
        {
            window?.Close();
        }

        /// <summary>
        /// The WorkflowMode goes to the dialog view model, while the settings and capability go
        /// into the per-action view model. ShowDialog returns only once the window has closed.
        /// </summary>
        public void Show(IWorkflowFileActionSettingDialogListener listener, FileActionSettingContainer settingContainer, ScanCapability capability, WorkflowMode mode, ScanMode scanMode = ScanMode.Workflow)
        {
            this.listener = listener;
            var viewModel = new Elravo.UI.Core.ViewModels.WorkflowFileActionSettingDialogViewModel(this, CreateFileActionSettingViewModel(settingContainer, capability), mode);
            window = new WorkflowFileActionSettingDialogView
            {
                DataContext = viewModel,
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false
            };
            window.ShowDialog();
        }

        /// <summary>
        /// Builds the settings view model for the container's action type from the scan file types.
        /// Xps is dropped unless the capability lists the XPS output function. The remaining types
        /// are kept only if the converter's supported output includes their converted type. The
        /// Where is lazy, so the filter runs whenever the view model enumerates it. An action type
        /// without a case yields null.
        /// </summary>
        private FileActionSettingViewModelBase CreateFileActionSettingViewModel(FileActionSettingContainer settingContainer, ScanCapability capability)
        {
            List<FileType> fileTypeList = Mvx.Resolve<IScanFileTypeService>().GetScanFileTypeList();
            if (fileTypeList.Contains(FileType.Xps) && !capability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.ScanAdvance_OutputXPS))
            {
                fileTypeList.Remove(FileType.Xps);
            }
            var availableFileTypeList = fileTypeList.Where(e => settingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e)));
            switch (settingContainer.FileActionSetting.FileActionType)
            {
                case FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL:
                    return new SaveActionSettingViewModel(settingContainer, availableFileTypeList, null);
                case FileActionSetting.Types.FileActionType.OPEN_APPLICATION:
                    return new OpenByAppActionSettingViewModel(settingContainer, availableFileTypeList);
                case FileActionSetting.Types.FileActionType.SEND_EMAIL:
                    return new EmailActionSettingViewModel(settingContainer, availableFileTypeList, null);
                case FileActionSetting.Types.FileActionType.SAVE_TO_CLOUD:
                    return new SaveCloudActionSettingViewModel(settingContainer, availableFileTypeList, null);
                case FileActionSetting.Types.FileActionType.SAVE_TO_SHARERPOINT:
                    return new SaveSharePointActionSettingViewModel(settingContainer, availableFileTypeList, null);
                case FileActionSetting.Types.FileActionType.SEND_TO_EMAIL:
                    return new SendByEmailActionSettingViewModel(settingContainer, availableFileTypeList, null);
                case FileActionSetting.Types.FileActionType.SAVE_TO_FTP:
                    return new SaveFTPActionSettingViewModel(settingContainer, availableFileTypeList, null);
                case FileActionSetting.Types.FileActionType.SAVE_TO_SHARERPOINT_ONLINE:
                    return new SaveSharePointOnlineActionViewModel(settingContainer, availableFileTypeList, null);
                default:
                    return null;
            }
        }

        public IWorkflowFileActionSettingDialogListener GetListener()
        {
            return listener;
        }
    }
}
