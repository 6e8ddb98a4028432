/*
 * Builds the view model for the dialog that opens freshly scanned data in an external application.
 * The constructor may first rename the default file name through an optional change-default
 * service. It then builds the file-save settings view model over the shared setting container and
 * wraps it in the open-by-app settings content. The content's CanOkChanged event is wired to
 * refresh the open command, whose handlers live in the other part of this class.
 */
using System.Text;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Log;
using Elravo.Common.DI;

namespace Elravo.UI.Core.ViewModels
{
    public partial class ScanToAppDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// Created by the error helpers in the other part on the first error and reused for every
        /// later error.
        /// </summary>
        private ErrorDialogManager errorDialogManager;

        private IScanActionDialogService scanActionDialogService;

        private ScannedData scannedData;

        private FileActionSettingContainer settingContainer;

        /// <summary>
        /// Set from the change-default service in the constructor; it stays false when that service
        /// is not registered.
        /// </summary>
        private bool shouldChangeDefaultFileName = false;

        public string Title
        {
            get;
        }

        public FileActionSettingViewModel.OpenByAppActionSettingViewModel FileActionSettingContent
        {
            get;
        }

        /// <summary>
        /// Passes a null path when no application is selected; the open flow checks this value
        /// before it saves or launches anything.
        /// </summary>
        private bool SelectedAppExists => this.fileService.ApplicationExists(this.FileActionSettingContent.UserSelectedOpenApp?.ExternalAppInfo.ExternalAppSetting.ApplicationPath);

        public ScanToAppDialogViewModel(IScanActionDialogService dialogService, ScannedData scannedData, FileActionSettingContainer settingContainer)
        {
            this.scanActionDialogService = dialogService;
            this.scannedData = scannedData;
            this.settingContainer = settingContainer;
            // displayStringService is a field initialized in the other partial part; field
            // initializers run before this body, so it is ready here.
            this.Title = this.displayStringService.GetString("SCN_OPEN_IN_APPLICATION_WINDOWTITLE"); ;

            // The change-default service is optional, so it is queried only when the container can
            // resolve it.
            if (Mvx.CanResolve<IChangeDefaultService>())
            {
                // Item1 says whether the default name should change, and Item2 carries the new
                // base name.
                var result = Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultStandardFileNameForNormalScan(Common.Descriptor.Application.FileActionSetting.Types.FileActionType.OPEN_APPLICATION);
                this.shouldChangeDefaultFileName = result.Item1;
                if (shouldChangeDefaultFileName)
                {
                    // Both the per-file-type base names and the single base name are rewritten, so
                    // every save format starts from the new name; when no container was passed,
                    // the null-conditional skips each call together with its arguments.
                    this.settingContainer?.UpdateFileSaveSettingBaseFileNameToAllFileType(result.Item2, this.settingContainer.FileActionSetting.IsAdvancedMode);
                    this.settingContainer?.UpdateFileSaveSettingBaseName(result.Item2, this.settingContainer.FileActionSetting.IsAdvancedMode);
                }
            }
            // Built after any rename so the save settings read the updated base name from the same
            // container.
            var fileSaveSettingViewModel = new FileSaveSettingViewModel(scannedData, this.settingContainer, ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability, true, ScanMode.Normal);
            this.FileActionSettingContent = new FileActionSettingViewModel.OpenByAppActionSettingViewModel(this.settingContainer, fileSaveSettingViewModel);
            this.FileActionSettingContent.CanOkChanged += this.FileActionSettingContent_CanOkChanged;
            // Called once directly so the open command's enabled state matches the initial
            // selection before any change event fires.
            this.FileActionSettingContent_CanOkChanged();
        }
        /// <summary>
        /// Detaches the handler added in the constructor when the object is finalized.
        /// </summary>
        ~ScanToAppDialogViewModel()
        {
            if (this.FileActionSettingContent != null)
            {
                this.FileActionSettingContent.CanOkChanged -= this.FileActionSettingContent_CanOkChanged;
            }
        }

    }
}
