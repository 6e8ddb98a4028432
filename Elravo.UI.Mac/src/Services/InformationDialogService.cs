/*
 * Opens the version, license or privacy policy dialog for the Mac UI. Show picks a factory by
 * InformationType. Each factory creates its view controller through ViewUtil, attaches a new view
 * model whose constructor receives this service, and wraps the result in a window controller
 * titled from Resources. The window is then shown through the inherited Show. The license view
 * model also receives a directory object for the License folder under the bundle's resource path.
 */
using System.IO;

using AppKit;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services;

using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

public class InformationDialogService : ElravoDialogServiceBase, IInformationDialogService
{
    public void Show(InformationType informationType)
    {
        NSWindowController window = null;

        switch (informationType)
        {
            case InformationType.Version:
                window = CreateVersionDialog();
                break;

            case InformationType.License:
                window = CreateLicenseDialog();
                break;

            case InformationType.PrivacyPolicy:
                window = CreatePrivacyPolicyDialog();
                break;
        }

        Show(window.Window, true);
    }

    private NSWindowController CreateVersionDialog()
    {
        var viewController = ViewUtil.CreateViewController<Core.ViewModels.VersionInformationViewModel, VersionDialogViewController>();

        viewController.ViewModel = new Core.ViewModels.VersionInformationViewModel(this);

        return new VersionDialogController(viewController, Resources.INF_VERSION_WINDOWTITLE);
    }

    private NSWindowController CreateLicenseDialog()
    {
        var viewController = ViewUtil.CreateViewController<Core.ViewModels.LicenseInformationViewModel, LicenseDialogViewController>();
        // Resolved before the view model is built, because the view model takes the directory in
        // its constructor.
        var directory = GetLicenseDirectory();
        viewController.ViewModel = new Core.ViewModels.LicenseInformationViewModel(this, directory);

        return new LicenseDialogController(viewController, Resources.INF_LICENSE_WINDOWTITLE);
    }

    private NSWindowController CreatePrivacyPolicyDialog()
    {
        var viewController = ViewUtil.CreateViewController<Core.ViewModels.PrivacyPolicyDialogViewModel, PrivacyPolicyDialogViewController>();

        viewController.ViewModel = new Core.ViewModels.PrivacyPolicyDialogViewModel(this);

        return new PrivacyPolicyDialogController(viewController, Resources.APP_PRIVACYPOLYCY);
    }

    private IDirectory GetLicenseDirectory()
    {
        // Constructing DirectoryInfo does not check that the folder exists.
        return new DirectoryImpl(new DirectoryInfo(GetLicenseDirectoryPath()));
    }

    private string GetLicenseDirectoryPath()
    {
        // Example: a resource path of /App.app/Contents/Resources gives
        // /App.app/Contents/Resources/License.
        return Path.Combine(GetResourcesDirectoryPath(), "License");
    }

    private string GetResourcesDirectoryPath()
    {
        return BundleResourceUtils.ResourcePath();
    }
}
