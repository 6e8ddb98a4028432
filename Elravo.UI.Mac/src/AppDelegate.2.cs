/*
 * Runs the macOS application lifecycle for the MvvmCross app. When the nib loads, on macOS 10.14
 * and later it briefly shows and closes a zero-size window, and it sets the menu titles from
 * localized resources. At launch it quits if another copy with the same bundle identifier is
 * running, then builds the main window, runs Setup, starts the first view model, brings the window
 * forward and hooks up push-scan notifications. The windows field is filled from the window
 * controller and handed to Setup, so Setup must run before any Mvx.Resolve call here. At quit time
 * it refuses while a push scan is running and otherwise lets ApplicationService decide.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using AppKit;
using Foundation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Mac.Platform;
using MvvmCross.Core.Platform;
using MvvmCross.Platform;

using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Core.Helper;
using Elravo.UI.Mac.Services;
using PCL = Elravo.UI.Resources.PCL;

namespace Elravo.UI.Mac
{
    /// <summary>
    /// AppDelegate.
    /// </summary>
    [Foundation.Register("AppDelegate")]
    public class AppDelegate : MvxApplicationDelegate
    {
        /// <summary>
        /// Main window taken from MainWindowController in DidFinishLaunching; it stays null until
        /// then and is the window passed to Setup.
        /// </summary>
        private NSWindow windows;

        public AppDelegate()
        {
        }

        //Fix [NSWindow drag regions should only be invalidated on the Main Thread]
        public override void AwakeFromNib()
        {
            // The base call comes first, then the window step and the menu titles, which read the
            // nib outlets and need them connected.
            base.AwakeFromNib();

            this.ShowEmptyWindowIfNeeded();

            this.SetMenuString();
        }

        /// <summary>
        /// Fix [NSWindow drag regions should only be invalidated on the Main Thread] on macOS 10.14
        /// </summary>
        private void ShowEmptyWindowIfNeeded()
        {
            // Only major version 10 with minor 14 or above qualifies: 10.14 and 10.15 do, 10.13
            // does not, and 11.0 does not either, because its major is 11.
            var version = NSProcessInfo.ProcessInfo.OperatingSystemVersion;
            if (version.Major == 10 && version.Minor >= 14)
            {
                // The throwaway window gets a zero width and height, is made visible once and
                // closed at once, so nothing shows on screen.
                var nono = new NSWindow();
                var frame = nono.Frame;
                frame.Width = 0;
                frame.Height = 0;
                nono.SetFrame(frame, false);
                nono.IsVisible = true;
                nono.Close();
            }
        }

        /// <summary>
        /// Order matters: the duplicate check runs before any window or service is created, and
        /// Setup has to run before the Mvx.Resolve calls below.
        /// </summary>
        public override void DidFinishLaunching(NSNotification notification)
        {
            this.DeduplicateRunningInstances();

            // The window is stored before Setup is built, because Setup takes it as its window.
            var mainWindowController = new MainWindowController();
            this.windows = mainWindowController.Window;

            var setup = new Setup(this, windows);
            setup.Initialize();

            // Setup's first-chance step already calls InitializeApp, so it is called again here
            // after setup.Initialize.
            ApplicationService.Instance.InitializeApp();

            var startup = Mvx.Resolve<IMvxAppStart>();
            startup.Start();

            // Right after start-up, the application settings are written out through the resolved
            // XML setting store.
            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            settingService.Save();

            // The resolved objects are discarded; only what building them does has any effect
            // here.
            Mvx.Resolve<IApplicationInformationService>();
            Mvx.Resolve<IDataStoreService>();

            this.windows.MakeKeyAndOrderFront(this);

            // Push-scan handling is wired up only after the main window is in front.
            this.InitializePushScanSettings();

            this.ShowFinderIfNeeded(notification);

            // Turning this AppKit default off stops AppKit from adding its full-screen item to the
            // menus.
            NSUserDefaults.StandardUserDefaults.SetBool(false, "NSFullScreenMenuItemEverywhere");
        }

        /// <summary>
        /// Dedupulicates running instances.
        /// </summary>
        private void DeduplicateRunningInstances()
        {
            // The query by bundle identifier includes this running copy. One other copy running
            // gives a count of 2, which asks the application to terminate.
            var instances =
                NSRunningApplication.GetRunningApplications(
                    NSBundle.MainBundle.BundleIdentifier);

            if (instances.Count() > 1 /* this app instance */ )
            {
                NSApplication.SharedApplication.Terminate(this);
            }
        }

        /// <summary>
        /// Shows the finder if needed.
        /// </summary>
        /// <param name="notification">Notification.</param>
        private void ShowFinderIfNeeded(NSNotification notification)
        {
            // With one key or none there is nothing to inspect; only the value under the second
            // key is examined.
            if (notification.UserInfo.Keys.Count() <= 1)
            {
                return;
            }

            NSObject foo;
            notification.UserInfo.TryGetValue(notification.UserInfo.Keys[1], out foo);

            // Only an NSUserNotification value goes on to PushScanService; any other value is
            // ignored.
            if ((foo != null) && (foo is NSUserNotification))
            {
                var userinfo = foo as NSUserNotification;

                // The finder step is queued onto the main thread.
                InvokeOnMainThread(() =>
                {
                    PushScanService.ShowFinderIfNeeded(userinfo);
                });
            }
        }

        public override void WillTerminate(NSNotification notification)
        {
            // Push-scan notification handling is released before the application cleanup.
            this.CleanupPushScanSettings();

            ApplicationService.Instance.CleanupApp();
        }

        public override bool ApplicationShouldTerminateAfterLastWindowClosed(NSApplication sender)
        {
            // Closing the last window quits the app, which goes through ApplicationShouldTerminate
            // below.
            return true;
        }

        public override bool ApplicationShouldHandleReopen(NSApplication sender, bool hasVisibleWindows)
        {
            // This runs only when no window is visible, for example after the main window has been
            // closed. The search compares exact types, so a subclass of MainWindow would not
            // match; if none is found, nothing is shown.
            if (!hasVisibleWindows)
            {
                var mainWindow = sender.Windows.Where(w => w.GetType() == typeof(MainWindow)).FirstOrDefault();
                mainWindow?.MakeKeyAndOrderFront(this);
            }

            return true;
        }

        /// <summary>
        /// Initializes the push scan settings.
        /// </summary>
        private void InitializePushScanSettings()
        {
            // The result is discarded; the call is made only for what obtaining the instance does.
            PushScanPlistService.GetInstance();

            var serverNortificationService = ServerNortificationService.CreateInstance();
            // Each received event carries a tuple whose first item is used as the unique ID and
            // whose second as the key. Every event gets its own PushScanService, started on the
            // thread pool so the handler returns without waiting for the workflow.
            serverNortificationService.RegisterReceivingEvent((tuple) =>
            {
                var uniqueID = tuple.Item1;
                var key = tuple.Item2;

                // asynchronous
                Task.Run(async () =>
                {
                    var pushScanService = new PushScanService(uniqueID, key);
                    await pushScanService.StartWorkflow(null);
                });
            });
            // The finish-launching event is sent only after the receiving handler has been
            // registered.
            serverNortificationService.Send(ServerNortificationService.SendEventType.FinishLaunching);

            //Register the notification delegate
            NSUserNotificationCenter.DefaultUserNotificationCenter.Delegate = new UserNortificationService.PushScanUserNotificationCenterDelegate();
        }

        /// <summary>
        /// Sets the menu string.
        /// </summary>
        private void SetMenuString()
        {
            // Called from AwakeFromNib, so the menu outlets are already connected.
            this.AboutAppMenuItem.Title = PCL.Strings.Resources.MENU_IPS_ABOUT;
            this.HideAppMenuItem.Title = PCL.Strings.Resources.MENU_IPS_HIDE;
            this.HideOthersMenuItem.Title = PCL.Strings.Resources.MENU_IPS_HIDE_OTHERS;
            this.ShowAllMenuItem.Title = PCL.Strings.Resources.MENU_IPS_SHOW_ALL;
            this.QuitAppMenuItem.Title = PCL.Strings.Resources.MENU_IPS_QUIT;

            var menuItemArray = this.MainManu.ItemArray();

            // Assumes the main menu has at least two top-level items and that the second one has a
            // submenu; that submenu gets the window menu title.
            menuItemArray[1].Submenu.Title = PCL.Strings.Resources.MENU_WINDOW;
            this.MinimizeMenuItem.Title = PCL.Strings.Resources.MENU_WINDOW_MINIMIZE;
            this.ZoomMenuItem.Title = PCL.Strings.Resources.MENU_WINDOW_ZOOM;
        }

        /// <summary>
        /// Cleanups the push scan settings.
        /// </summary>
        private void CleanupPushScanSettings()
        {
            // Gets the notification service and disposes it at quit time.
            var serverNortificationService = ServerNortificationService.CreateInstance();
            serverNortificationService.Dispose();
        }

        public override NSApplicationTerminateReply ApplicationShouldTerminate(NSApplication sender)
        {
            // in the case of cancelling, 
            // there is the possibility that the 
            // common dialog of NSOpenPanel exist,
            // i will not try to process in this case.
            if (PushScanService.IsScanning())
            {
                PushScanService.ShowDenyClosingError();
                return NSApplicationTerminateReply.Cancel;
            }

            // while opening MainWindow. it is enable to close
            if (NSApplication.SharedApplication.MainWindow == null)
            {
                return NSApplicationTerminateReply.Now;
            }

            // ask whether application can close
            if (!ApplicationService.Instance.CanClose())
            {
                return NSApplicationTerminateReply.Cancel;
            }

            return NSApplicationTerminateReply.Now;
        }

        /// <summary>
        /// Outlets are connected from the nib by name; AwakeFromNib relies on them being set.
        /// </summary>
        [Outlet]
        AppKit.NSMenuItem AboutAppMenuItem { get; set; }

        [Outlet]
        AppKit.NSMenuItem HideAppMenuItem { get; set; }

        [Outlet]
        AppKit.NSMenuItem HideOthersMenuItem { get; set; }

        [Outlet]
        AppKit.NSMenu MainManu { get; set; }

        [Outlet]
        AppKit.NSMenuItem MinimizeMenuItem { get; set; }

        [Outlet]
        AppKit.NSMenuItem QuitAppMenuItem { get; set; }

        [Outlet]
        AppKit.NSMenuItem ShowAllMenuItem { get; set; }

        [Outlet]
        AppKit.NSMenuItem ZoomMenuItem { get; set; }

        /// <summary>
        /// Bound to the About menu item's selector in the nib; the dialog service is resolved on
        /// each click.
        /// </summary>
        [Action("PushAboutMenuItem:")]
        void PushAboutMenuItem(Foundation.NSObject sender)
        {
            var informationDialog = Mvx.Resolve<IInformationDialogService>();
            informationDialog.Show(InformationType.About);
        }

        /// <summary>
        /// Disposes each connected outlet and nulls it, so a second call skips outlets that were
        /// already released.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (AboutAppMenuItem != null)
            {
                AboutAppMenuItem.Dispose();
                AboutAppMenuItem = null;
            }

            if (HideAppMenuItem != null)
            {
                HideAppMenuItem.Dispose();
                HideAppMenuItem = null;
            }

            if (HideOthersMenuItem != null)
            {
                HideOthersMenuItem.Dispose();
                HideOthersMenuItem = null;
            }

            if (MainManu != null)
            {
                MainManu.Dispose();
                MainManu = null;
            }

            if (MinimizeMenuItem != null)
            {
                MinimizeMenuItem.Dispose();
                MinimizeMenuItem = null;
            }

            if (QuitAppMenuItem != null)
            {
                QuitAppMenuItem.Dispose();
                QuitAppMenuItem = null;
            }

            if (ShowAllMenuItem != null)
            {
                ShowAllMenuItem.Dispose();
                ShowAllMenuItem = null;
            }

            if (ZoomMenuItem != null)
            {
                ZoomMenuItem.Dispose();
                ZoomMenuItem = null;
            }
        }
    }
}
