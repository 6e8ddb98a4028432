using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.ViewModels;
using Xunit;
using StartupDouble = Elravo.UI.Core.Tests.AppStartTests.StartupDouble;

namespace Elravo.UI.Core.Tests
{
    /// <summary>The home screen's commands as TopView.xaml binds them, on the stand-in device PrintTests starts.</summary>
    [Collection("MvvmCross IoC")]
    public class HomeScreenTests : IDisposable
    {
        private readonly PrintTests standIn = new PrintTests();
        // The print source dialog (a WPF window): its calls are recorded.
        private readonly IPrintSourceDialogService printSource = StartupDouble.Create<IPrintSourceDialogService>();

        public void Dispose()
        {
            // The app closes as on exit: the pages still open let go of the application's hooks.
            ApplicationService.Instance.CleanupApp();
            standIn.Dispose();
        }

        private static void WaitUntil(Func<bool> done, string what)
        {
            var deadline = DateTime.UtcNow.AddSeconds(20);
            while (!done())
            {
                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException(what);
                }
                Thread.Sleep(50);
            }
        }

        private List<IMvxViewModel> StartApp()
        {
            return PrintTests.StartApp(() =>
            {
                Mvx.RegisterSingleton(printSource);
                // The document selection's shortcuts (the user's folders) and file icons come from the Windows shell (shell32).
                Mvx.RegisterSingleton(StartupDouble.Create<IShortcutListService>());
                Mvx.RegisterSingleton(StartupDouble.Create<IDisplayImageService>());
            }).Shown;
        }

        /// <summary>Starts the app and selects the stand-in device that the device search lists; gives back what was shown.</summary>
        private async Task<List<IMvxViewModel>> StartWithTheStandInDeviceAsync()
        {
            var shown = StartApp();
            var found = Assert.Single(PrintTests.SearchDevices());
            Assert.True(await ((TopViewModel)shown[0]).DeviceSelected(StartupDouble.Create<ISelectDeviceDialogService>(), found.DeviceInfo, found.DeviceImagePath));
            return shown;
        }

        private static IHomeButtonDisplayObject Button(TopViewModel home, string name)
        {
            return home.HomeButtonCollection.Single(b => b.DisplayName == name);
        }

        [Fact]
        public async Task SelectingTheStandInDeviceShowsTheHomePageAnewWithItsStatusAndFunctions()
        {
            var shown = await StartWithTheStandInDeviceAsync();

            Assert.Equal(2, shown.Count);
            var home = Assert.IsType<TopViewModel>(shown[1]);
            // The status (what the status button opens) is the device's, and its buttons are the functions it reports.
            Assert.Equal("SN0001", home.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo.SerialNumber);
            Assert.Equal(new[] { "PRT_START_PRINT_PROCESS_FUNCTION", "SCN_START_SCAN_PROCESS_FUNCTION", "CPY_START_COPY_PROCESS_FUNCTION" },
                home.HomeButtonCollection.Select(b => b.DisplayName));
            Button(home, "PRT_START_PRINT_PROCESS_FUNCTION").PressedAction();
            Assert.Same(home, StartupDouble.Of(printSource).WaitFor(nameof(IPrintSourceDialogService.Show)).Args[0]);
        }

        [Fact]
        public async Task AHomeButtonPressedAsTheViewBindsItOpensItsPage()
        {
            var shown = await StartWithTheStandInDeviceAsync();
            var home = (TopViewModel)shown.Last();

            ((ICommand)home.ItemSelectedCommand).Execute(Button(home, "SCN_START_SCAN_PROCESS_FUNCTION"));

            WaitUntil(() => shown.Last() is ScanBeforeViewModel, "the scan page opened");
        }

        [Fact]
        public void PrintSourceDocumentOpensTheDocumentSelection()
        {
            var shown = StartApp();

            ((TopViewModel)shown[0]).PrintSourceSelected(PrintSource.Document);

            Assert.IsType<DocumentSelectViewModel>(shown.Last());
        }
    }
}
