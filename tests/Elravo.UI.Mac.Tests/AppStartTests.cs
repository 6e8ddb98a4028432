using System.Globalization;
using System.IO;
using System.Reflection;
using AppKit;
using Elravo.UI.Mac.Views;
using MvvmCross;
using MvvmCross.Platforms.Mac.Presenters;
using Xunit;

namespace Elravo.UI.Mac.Tests
{
    /// <summary>
    /// The Mac app's start as the program joins it: MainClass.Main -> NSApplication.Main (stand-in: the app delegate's
    /// launch methods) -> AppDelegate.DidFinishLaunching, which hands the app's presenter over the main window to the
    /// setup and initializes it -> Setup.InitializeFirstChance (registrations, then ApplicationService.InitializeApp and
    /// Elravo.UI.Core.App, whose start shows TopViewModel through the presenter).
    /// </summary>
    public class AppStartTests
    {
        [Fact]
        public void MainReachesTheSetupWithThePresenterOverTheMainWindow_AndStopsWhereTheCoreNeedsWpf()
        {
            // The main nib creates the app delegate (and wakes it once its menu outlets are connected); no nib is
            // shipped, so the test creates it as the nib would. The user's locale gives the app's culture.
            NSApplication.SharedApplication.Delegate = new AppDelegate();
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            var main = typeof(AppDelegate).Assembly.GetType("Elravo.UI.Mac.MainClass").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

            var stopped = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new string[0] }));

            var presenter = Assert.IsType<ViewPresenter>(Mvx.IoCProvider.Resolve<IMvxMacViewPresenter>());
            Assert.IsType<MainWindow>(presenter.FirstWindow);
            // Linux has no WPF: Setup registers CircleIndicatorDialogService, whose core interface takes WPF's
            // WindowStartupLocation (ICircleIndicatorDialogService.Show), so Setup's registrations cannot run here.
            var missing = Assert.IsType<FileNotFoundException>(stopped.InnerException);
            Assert.StartsWith("PresentationFramework", missing.FileName);
            Assert.Contains("Elravo.UI.Mac.Setup.InitializeFirstChance", missing.StackTrace);
            Assert.Contains("Elravo.UI.Mac.AppDelegate.DidFinishLaunching", missing.StackTrace);
        }
    }
}
