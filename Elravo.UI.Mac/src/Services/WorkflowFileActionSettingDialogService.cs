/*
 * Shows the settings dialog for one workflow file action. Show stores the listener for
 * GetListener, builds the view controller, builds the inner action view model, wraps it in the
 * dialog view model and shows the window titled from that view model. The inner view model is
 * chosen by the action type. It receives only the file types that both the scan side and the image
 * converter's output support.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppKit;
using MvvmCross;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;
using FileType = Elravo.UI.Core.ValueObjects.FileType;
using ViewModelsFileActionSettingViewModelBase = Elravo.UI.Core.ViewModels.FileActionSettingViewModel.FileActionSettingViewModelBase;
using ViewModelsWorkflowFileActionSettingDialogViewModel = Elravo.UI.Core.ViewModels.WorkflowFileActionSettingDialogViewModel;
using ViewModelsWorkflowSaveActionSettingViewModel = Elravo.UI.Core.ViewModels.FileActionSettingViewModel.SaveActionSettingViewModel;
using ViewModelsWorkflowOpenByAppActionSettingViewModel = Elravo.UI.Core.ViewModels.FileActionSettingViewModel.OpenByAppActionSettingViewModel;
using ViewModelsWorkflowEmailActionSettingViewModel = Elravo.UI.Core.ViewModels.FileActionSettingViewModel.EmailActionSettingViewModel;
using ViewModelsWorkflowSaveToCloudActionSettingViewModel = Elravo.UI.Core.ViewModels.FileActionSettingViewModel.SaveCloudActionSettingViewModel;

namespace Elravo.UI.Mac.Services {
    public class WorkflowFileActionSettingDialogService : ElravoDialogServiceBase,
        IWorkflowFileActionSettingDialogService {
        private IWorkflowFileActionSettingDialogListener listener;

        public WorkflowFileActionSettingDialogService() {
            // none
        }

        /// <summary>
        /// GetListener
        /// </summary>
        public IWorkflowFileActionSettingDialogListener GetListener() {
            return listener;
        }

        /// <summary>
        /// Show
        /// </summary>
        public void Show(IWorkflowFileActionSettingDialogListener listener,
            FileActionSettingContainer settingContainer, ScanCapability capability, Elravo.UI.Core.DisplayObjects.WorkflowMode mode, ScanMode scanMode = ScanMode.Workflow) {
            // Stored before anything else, so GetListener returns this listener even if building
            // the view model below throws.
            this.listener = listener;

            // Viewを作る
            var contentViewController = ViewUtil.CreateViewController<ViewModelsWorkflowFileActionSettingDialogViewModel, WorkflowFileActionSettingDialogViewController>();

            // ViewModelに依存性を注入する
            ViewModelsWorkflowFileActionSettingDialogViewModel viewModel = new ViewModelsWorkflowFileActionSettingDialogViewModel(
                this, CreateFileActionSettingViewModel(settingContainer, capability), mode);
            // The action view model is built in the statement above, so an unsupported action type
            // throws out of Show before this assignment and before any window exists.
            contentViewController.ViewModel = viewModel;

            // Controllerを作る
            var controller = new WorkflowFileActionSettingDialogController(contentViewController, viewModel.Title);

            var window = controller.Window;
            Show(window, true);
        }

        /// <summary>
        /// Builds the file type list: start from the scan types and drop XPS unless the device
        /// reports ScanAdvance_OutputXPS.
        /// </summary>
        private ViewModelsFileActionSettingViewModelBase CreateFileActionSettingViewModel(
            FileActionSettingContainer settingContainer, ScanCapability capability) {
            // 各ScnaTypeやscanSourceに合わせて指定できるものを変更
            List<FileType> typeList = Mvx.IoCProvider.Resolve<IScanFileTypeService>().GetScanFileTypeList();
            // Contains is checked first, so a list without XPS is left as it is and the capability
            // is not consulted; XPS is removed only when the advanced functions lack
            // ScanAdvance_OutputXPS.
            if (typeList.Contains(FileType.Xps) &&
                !capability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.ScanAdvance_OutputXPS))
                typeList.Remove(FileType.Xps);

            // Where is deferred, so this filter runs each time the view model enumerates
            // outputFileTypes. Each item is converted through FileTypeManager.ConvertFileType and
            // kept only if the converter's supported output list contains the result. For example,
            // three scan types including XPS, with no OutputXPS, leave two, and either of those
            // drops out if the converter cannot output it.
            var outputFileTypes = typeList.Where(item =>
                settingContainer.ImageConverterCapability.supportedFileTypes.Output
                    .Contains(FileTypeManager.ConvertFileType(item)));
            // Picks the settings view model for the action type. OPEN_APPLICATION maps to the
            // open-by-application view model.
            switch (settingContainer.FileActionSetting.FileActionType) {
                case FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL:
                    return new ViewModelsWorkflowSaveActionSettingViewModel(settingContainer, outputFileTypes, null);
                case FileActionSetting.Types.FileActionType.OPEN_APPLICATION:
                    return new ViewModelsWorkflowOpenByAppActionSettingViewModel(settingContainer, outputFileTypes);
                case FileActionSetting.Types.FileActionType.SEND_EMAIL:
                    return new ViewModelsWorkflowEmailActionSettingViewModel(settingContainer, outputFileTypes, null);
                case FileActionSetting.Types.FileActionType.SAVE_TO_CLOUD:
                    return new ViewModelsWorkflowSaveToCloudActionSettingViewModel(settingContainer, outputFileTypes, null);
                // Any other action type throws NotSupportedException, which propagates out of
                // Show.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
