/*
 * Runs the macOS side of an MvvmCross application. After the nib loads it localizes the menu
 * titles. At launch it asks to quit if another copy of the bundle is running, builds the main
 * window and its presenter, initializes MvvmCross, starts the app, saves settings and begins
 * listening for push-scan requests. Each request builds a PushScanService, brings a window forward
 * and runs its workflow on a background task. Quitting is refused while a scan runs or when
 * ApplicationService.CanClose says no.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Log;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushScan;
using static Elravo.UI.Mac.Services.PushScan.UserNortificationService;
using Elravo.UI.Mac.Views;
using Elravo.UI.PushWorkflow;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// Register exposes the class to Objective-C as AppDelegate so the nib can create it; the
    /// generic arguments tell the MvvmCross base which Setup and core App to use.
    /// </summary>
    [Register("AppDelegate")]
    public class AppDelegate : MvvmCross.Platforms.Mac.Core.MvxApplicationDelegate<
        Setup,
        Elravo.UI.Core.App>
    {
        public AppDelegate()
        {
        }

        /// <summary>
        /// AwakeFromNib runs after the nib has connected the outlets, which SetMenuString reads;
        /// before that the menu item properties are still null.
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();

            ShowEmptyWindowIfNeeded();

            SetMenuString();
        }

        /// <summary>
        /// Acts only on macOS 10.x with a minor version of 14 or more. For example, 10.14 and 10.15
        /// pass, 10.13 fails, and 11.0 fails because Major is 11. It shows a window shrunk to zero
        /// width and height, with its origin kept, and closes it at once.
        /// </summary>
        private void ShowEmptyWindowIfNeeded()
        {
            NSOperatingSystemVersion version = NSProcessInfo.ProcessInfo.OperatingSystemVersion;
            if (version.Major == 10 && version.Minor >= 14)
            {
                NSWindow window = new NSWindow();
                CGRect frame = window.Frame;
                frame.Width = 0;
                frame.Height = 0;
                window.SetFrame(frame, false);
                window.IsVisible = true;
                window.Close();
            }
        }

        /// <summary>
        /// Returning true opts in to secure coding of the restorable window state.
        /// </summary>
        public override bool SupportsSecureRestorableState(NSApplication application)
        {
            return true;
        }

        /// <summary>
        /// The order of steps matters. The presenter needs the controller's window, and setup must
        /// be initialized before RunAppStart and before any Mvx.IoCProvider.Resolve.
        /// </summary>
        public override void DidFinishLaunching(NSNotification notification)
        {
            DeduplicateRunningInstances();
            var mainWindowController = new MainWindowController();
            var viewPresenter = new ViewPresenter(this, mainWindowController.Window);
            var setup = MvvmCross.Platforms.Mac.Core.MvxMacSetupSingleton.EnsureSingletonAvailable(this, viewPresenter);
            setup.EnsureInitialized();

            var applicationService = ApplicationService.Instance;
            applicationService.InitializeApp();

            // Starts the MvvmCross app start with no hint object.
            RunAppStart(null);

            // Save all settings
            ISettingStoreToXMLService service =
                Mvx.IoCProvider.Resolve<ISettingStoreToXMLService>();
            // The XML store is resolved from the container, so this only works once setup has
            // registered it; Save writes the current settings through it.
            ApplicationSettingService settingService =
                new ApplicationSettingService(service);
            settingService.Save();


            // The resolved instances are not kept; these calls are made only for the resolving
            // itself.
            Mvx.IoCProvider.Resolve<IApplicationInformationService>();
            Mvx.IoCProvider.Resolve<IDataStoreService>();


            mainWindowController.Window.MakeKeyAndOrderFront(this);

            InitializePushScanSettings();
            PushWorkflowManager.Instance.Initialize();
            // The 100 ms sleep runs on a thread-pool thread, so the FinishLaunching event goes out
            // about that much later without blocking the main thread.
            Task.Run(() =>
            {
                System.Threading.Thread.Sleep(100);
                ServerNortificationService
                        .CreateInstance()
                        .Send(ServerNortificationService.SendEventType.FinishLaunching);
            });

            ShowFinderIfNeeded(notification);
        }

        /// <summary>
        /// The list for this bundle identifier includes this process, so a count of 2 or more means
        /// another copy is running and this one asks to terminate.
        /// </summary>
        private void DeduplicateRunningInstances()
        {
            NSRunningApplication[] runningApps = NSRunningApplication.GetRunningApplications(
                NSBundle.MainBundle.BundleIdentifier);

            if (runningApps.Count() > 1)
            {
                NSApplication.SharedApplication.Terminate(this);
            }
        }

        /// <summary>
        /// Needs UserInfo to hold at least two keys and reads only the value under the second key
        /// (index 1). If that value is an NSUserNotification, it is passed to
        /// PushScanService.ShowFinderIfNeeded on the main thread; with zero or one key nothing
        /// happens.
        /// </summary>
        private void ShowFinderIfNeeded(NSNotification notification)
        {
            if (notification.UserInfo.Keys.Count() > 1)
            {
                notification.UserInfo.TryGetValue(notification.UserInfo.Keys[1], out var value);
                if (value != null && value is NSUserNotification)
                {
                    var userInfo = value as NSUserNotification;
                    InvokeOnMainThread(() =>
                    {
                        PushScanService.ShowFinderIfNeeded(userInfo);
                    });
                }
            }
        }

        /// <summary>
        /// The push-scan notification service is disposed before ApplicationService cleans up the
        /// app.
        /// </summary>
        public override void WillTerminate(NSNotification notification)
        {
            CleanupPushScanSettings();
            ApplicationService.Instance.CleanupApp();
        }

        /// <summary>
        /// Returning true makes the app quit as soon as its last window closes.
        /// </summary>
        public override bool ApplicationShouldTerminateAfterLastWindowClosed(NSApplication sender)
        {
            return true;
        }

        /// <summary>
        /// On a reopen with no visible window, the main window is brought forward if AppKit still
        /// reports one. Returning true lets AppKit go on with its usual reopen handling.
        /// </summary>
        public override bool ApplicationShouldHandleReopen(NSApplication sender, bool hasVisibleWindows)
        {
            if (!hasVisibleWindows)
            {
                NSWindow mainWindow = NSApplication.SharedApplication.MainWindow;
                mainWindow?.MakeKeyAndOrderFront(this);
            }

            return true;
        }

        /// <summary>
        /// Creates the plist service instance without keeping it. It also registers the push-scan
        /// callback and routes user-notification events to PushScanUserNotificationCenterDelegate.
        /// </summary>
        private void InitializePushScanSettings()
        {
            PushScanPlistService.GetInstance();
            ServerNortificationService
                .CreateInstance()
                .RegisterReceivingEvent((tuple) =>
                {
                    PushScanService pushScanService = null;
                    try
                    {
                        // Both tuple values go straight to the constructor; an ArgumentException
                        // from it makes the callback drop this request.
                        pushScanService = new PushScanService(
                        tuple.Item1, tuple.Item2);
                    }
                    catch (ArgumentException ae)
                    {
                        // Wait blocks the callback until the critical log entry is written, and
                        // the return then skips window activation.
                        LogOutput.LogWriteAsync(LogOutput.Event.Error,"PushScan fail.", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(ae)).Wait();
                        return;
                    }
                    ActivateWindowService.ActivateWindow();

                    // The workflow task is not awaited, so the callback returns right after the
                    // window is activated.
                    Task.Run(async () =>
                    {
                        await pushScanService.StartWorkflow();
                    });
                });

            NSUserNotificationCenter.DefaultUserNotificationCenter.Delegate =
                new PushScanUserNotificationCenterDelegate();
        }
        /// <summary>
        /// Titles come from the localized Resources strings. MainManu.Items[1] expects the Window
        /// submenu as the main menu's second item, and indexing throws if the menu has fewer than
        /// two items.
        /// </summary>
        private void SetMenuString()
        {
            AboutAppMenuItem.Title = Resources.MENU_IPS_ABOUT;
            HideAppMenuItem.Title = Resources.MENU_IPS_HIDE;
            HideOthersMenuItem.Title = Resources.MENU_IPS_HIDE_OTHERS;
            ShowAllMenuItem.Title = Resources.MENU_IPS_SHOW_ALL;
            QuitAppMenuItem.Title = Resources.MENU_IPS_QUIT;
            MainManu.Items[1].Submenu.Title = Resources.MENU_WINDOW;
            MinimizeMenuItem.Title = Resources.MENU_WINDOW_MINIMIZE;
            ZoomMenuItem.Title = Resources.MENU_WINDOW_ZOOM;

        }

        private void CleanupPushScanSettings()
        {
            ServerNortificationService.CreateInstance().Dispose();
        }

        /// <summary>
        /// Checks run in order. A running scan shows an error and cancels. With no main window the
        /// app quits at once, without asking ApplicationService. Otherwise CanClose false cancels
        /// and true quits; for example, no scan plus a main window whose CanClose is false gives
        /// Cancel.
        /// </summary>
        public override NSApplicationTerminateReply ApplicationShouldTerminate(NSApplication sender)
        {
            if (PushServiceBase.IsScanning())
            {
                PushServiceBase.ShowDenyClosingError();
                return NSApplicationTerminateReply.Cancel;
            }
            if (NSApplication.SharedApplication.MainWindow == null)
            {
                return NSApplicationTerminateReply.Now;
            }
            else
            {
                if (!ApplicationService.Instance.CanClose())
                {
                    return NSApplicationTerminateReply.Cancel;
                }
            }
            return NSApplicationTerminateReply.Now;
        }

        /// <summary>
        /// Outlets are filled in from the nib when it loads.
        /// </summary>
        [Outlet]
        private NSMenuItem AboutAppMenuItem { get; set; }

        [Outlet]
        private NSMenuItem HideAppMenuItem { get; set; }

        [Outlet]
        private NSMenuItem HideOthersMenuItem { get; set; }

        [Outlet]
        private NSMenu MainManu { get; set; }

        [Outlet]
        private NSMenuItem MinimizeMenuItem { get; set; }

        [Outlet]
        private NSMenuItem QuitAppMenuItem { get; set; }

        [Outlet]
        private NSMenuItem ShowAllMenuItem { get; set; }

        [Outlet]
        private NSMenuItem ZoomMenuItem { get; set; }
        
        #region NSMenuItem Events

        /// <summary>
        /// Bound by selector name to the About menu item; it opens the dialog for
        /// InformationType.Version.
        /// </summary>
        [Action("PushAboutMenuItem:")]
        void PushAboutMenuItem(NSObject sender)
        {
            Mvx.IoCProvider.Resolve<IInformationDialogService>().Show(InformationType.Version);
        }
        #endregion

        /// <summary>
        /// Disposes each outlet that is set and then nulls it, so a second call skips them all.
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
