/*
 * Each of the three information types has a factory. The factory creates the view controller
 * through ViewUtil, replaces its view model with one constructed with this service, and wraps it
 * in a window controller titled from the string resources. The license view model also receives
 * the License folder under the bundle's resource path.
 */
using AppKit;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using System.IO;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Opens the version, licence and privacy policy dialogs as app-modal windows, using the modal
    /// handling in ElravoDialogServiceBase.
    /// </summary>
    public class InformationDialogService : ElravoDialogServiceBase, IInformationDialogService
    {
        /// <summary>
        /// Returns only after the chosen dialog has closed, because the base Show runs the window
        /// modally.
        /// </summary>
        public void Show(InformationType informationType)
        {
            NSWindowController controller = null;
            switch (informationType)
            {
                case InformationType.Version:
                    controller = this.CreateVersionDialog();
                    break;
                case InformationType.License:
                    controller = this.CreateLicenseDialog();
                    break;
                case InformationType.PrivacyPolicy:
                    controller = this.CreatePrivacyPolicyDialog();
                    break;
            }
            this.Show(controller.Window);
        }

        private NSWindowController CreateVersionDialog()
        {
            var versionDialogViewController = ViewUtil.CreateViewController<Core.ViewModels.VersionInformationViewModel, VersionDialogViewController>();
            // The view model that ViewUtil created is replaced by one that receives this service.
            versionDialogViewController.ViewModel = new Core.ViewModels.VersionInformationViewModel(this);
            var windowController = new VersionDialogController(versionDialogViewController, Strings.INF_VERSION_WINDOWTITLE);
            return windowController;
        }

        private NSWindowController CreateLicenseDialog()
        {
            var licenseDialogViewController = ViewUtil.CreateViewController<Core.ViewModels.LicenseInformationViewModel, LicenseDialogViewController>();
            // Resolved on each call, so the folder follows the bundle resource path current at
            // that time.
            var licenseDirectory = this.GetLicenseDirectory();
            licenseDialogViewController.ViewModel = new Core.ViewModels.LicenseInformationViewModel(this, licenseDirectory);
            var windowController = new LicenseDialogController(licenseDialogViewController, Strings.INF_LICENSE_WINDOWTITLE);
            return windowController;
        }

        private NSWindowController CreatePrivacyPolicyDialog()
        {
            var privacyPolycyDialogViewController = ViewUtil.CreateViewController<Core.ViewModels.PrivacyPolicyDialogViewModel, PrivacyPolicyDialogViewController>();
            privacyPolycyDialogViewController.ViewModel = new Core.ViewModels.PrivacyPolicyDialogViewModel(this);
            // The privacy policy window is titled with the APP_PRIVACYPOLYCY string, not a
            // window-title string like the other two dialogs.
            var windowController = new PrivacyPolicyDialogController(privacyPolycyDialogViewController, Strings.APP_PRIVACYPOLYCY);
            return windowController;
        }

        private IDirectory GetLicenseDirectory()
        {
            var licenseDirectoryPath = this.GetLicenseDirectoryPath();
            // Wraps the folder as IDirectory. Constructing DirectoryInfo does not require the
            // folder to exist.
            return new DirectoryImpl(new DirectoryInfo(licenseDirectoryPath));
        }

        private string GetLicenseDirectoryPath()
        {
            string resourcesDirectoryPath = this.GetResourcesDirectoryPath();
            // A resource path of /App.app/Contents/Resources gives
            // /App.app/Contents/Resources/License.
            return Path.Combine(resourcesDirectoryPath, "License");
        }

        private string GetResourcesDirectoryPath()
        {
            return BundleResourceUtils.ResourcePath();
        }
    }
}
