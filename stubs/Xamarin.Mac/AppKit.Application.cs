// Stands in for Xamarin.Mac's AppKit application classes (NSApplication, its delegate, NSResponder, NSWorkspace, ...): no event loop, no native call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    /// <summary>
    /// Keeps the app's state in plain fields of a lazily created shared NSApplication. Main finds
    /// and creates the delegate, then Run sends the launch notifications once and returns. NSWindow
    /// adds and removes itself through Register and Unregister, and MainWindow, Windows and
    /// EnumerateWindows read that list. Modal and sheet calls only change visibility and flags.
    /// Terminate asks the delegate and then clears Running, so the process goes on.
    /// </summary>
    public class NSResponder : NSObject
    {
        public NSResponder() { }
        protected NSResponder(NativeHandle handle) : base(handle) { }
        public NSResponder(NSCoder coder) { }

        public virtual NSResponder NextResponder { get; set; }
        public virtual bool AcceptsFirstResponder() => false;
        public virtual bool BecomeFirstResponder() => true;
        public virtual bool ResignFirstResponder() => true;
        public virtual void KeyDown(NSEvent theEvent) { }
        public virtual void KeyUp(NSEvent theEvent) { }
        public virtual void MouseDown(NSEvent theEvent) { }
        public virtual void MouseUp(NSEvent theEvent) { }
        public virtual void MouseEntered(NSEvent theEvent) { }
        public virtual void MouseExited(NSEvent theEvent) { }
        public virtual void MouseMoved(NSEvent theEvent) { }
        public virtual void MouseDragged(NSEvent theEvent) { }
        public virtual void RightMouseDown(NSEvent theEvent) { }
        public virtual void ScrollWheel(NSEvent theEvent) { }
        public virtual void FlagsChanged(NSEvent theEvent) { }
        public virtual void CancelOperation(NSObject sender) { }
    }

    public interface INSApplicationDelegate : INativeObject
    {
    }

    public class NSApplicationDelegate : NSObject, INSApplicationDelegate
    {
        public NSApplicationDelegate() { }
        protected NSApplicationDelegate(NativeHandle handle) : base(handle) { }

        public virtual void WillFinishLaunching(NSNotification notification) { }
        public virtual void DidFinishLaunching(NSNotification notification) { }
        public virtual void WillTerminate(NSNotification notification) { }
        public virtual void DidBecomeActive(NSNotification notification) { }
        public virtual void DidResignActive(NSNotification notification) { }
        public virtual void WillBecomeActive(NSNotification notification) { }
        public virtual NSApplicationTerminateReply ApplicationShouldTerminate(NSApplication sender) => NSApplicationTerminateReply.Now;
        public virtual bool ApplicationShouldTerminateAfterLastWindowClosed(NSApplication sender) => false;
        public virtual bool ApplicationShouldHandleReopen(NSApplication sender, bool hasVisibleWindows) => true;
        public virtual bool SupportsSecureRestorableState(NSApplication application) => false;
        public virtual bool OpenFile(NSApplication sender, string filename) => false;
        public virtual void OpenFiles(NSApplication sender, string[] filenames) { }
        public virtual void OpenUrls(NSApplication application, NSUrl[] urls) { }
        public virtual NSMenu ApplicationDockMenu(NSApplication sender) => null;
    }

    public enum NSApplicationTerminateReply : ulong
    {
        Cancel,
        Now,
        Later,
    }

    public enum NSApplicationActivationPolicy : long
    {
        Regular,
        Accessory,
        Prohibited,
    }

    public class NSApplication : NSResponder
    {
        static NSApplication shared;
        readonly List<NSWindow> windows = new List<NSWindow>();

        public static NSApplication SharedApplication => shared ?? (shared = new NSApplication());
        public static bool CheckForIllegalCrossThreadCalls { get; set; }
        public static bool CheckForEventAndDelegateMismatches { get; set; }

        /// <summary>
        /// Does nothing here. Xamarin.Mac needs Init to set up the native runtime before any AppKit
        /// use.
        /// </summary>
        public static void Init() { }

        /// <summary>
        /// Creates the app delegate registered as "AppDelegate" (as the main nib would) in the calling assembly and
        /// runs its launch methods; there is no event loop, so it returns once the app has launched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Main(string[] args)
        {
            var assembly = Assembly.GetCallingAssembly();
            var app = SharedApplication;
            if (app.Delegate == null)
            {
                // If no type is registered as "AppDelegate", any concrete NSApplicationDelegate
                // subclass in the calling assembly is taken. AppKit instead gets its delegate from
                // the main nib or storyboard.
                var type = assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract && typeof(NSApplicationDelegate).IsAssignableFrom(t)
                    && t.GetCustomAttribute<RegisterAttribute>()?.Name == "AppDelegate")
                    ?? assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract && typeof(NSApplicationDelegate).IsAssignableFrom(t));
                if (type == null)
                {
                    throw new InvalidOperationException("No app delegate in " + assembly.GetName().Name);
                }
                app.Delegate = (INSApplicationDelegate)Activator.CreateInstance(type);
                (app.Delegate as NSObject)?.AwakeFromNib();
            }
            app.Run();
        }

        public INSApplicationDelegate Delegate { get; set; }
        public NSMenu MainMenu { get; set; }
        public NSMenu WindowsMenu { get; set; }
        public NSWindow MainWindow => windows.LastOrDefault(w => w.IsVisible);
        /// <summary>
        /// The key window is always the main window here, which is the last registered visible
        /// window. In AppKit these two can differ.
        /// </summary>
        public NSWindow KeyWindow => MainWindow;
        public NSWindow ModalWindow { get; private set; }
        public NSWindow[] Windows => windows.ToArray();
        public bool Active { get; private set; }
        public bool Running { get; private set; }
        public NSImage ApplicationIconImage { get; set; }
        public NSDockTile DockTile { get; } = new NSDockTile();
        public NSApplicationActivationPolicy ActivationPolicy { get; set; }

        internal void Register(NSWindow window)
        {
            if (!windows.Contains(window)) windows.Add(window);
        }

        internal void Unregister(NSWindow window) => windows.Remove(window);

        /// <summary>Sends the launch notifications to the delegate.</summary>
        public void Run()
        {
            var appDelegate = Delegate as NSApplicationDelegate;
            Running = true;
            appDelegate?.WillFinishLaunching(new NSNotification("NSApplicationWillFinishLaunchingNotification", this));
            appDelegate?.DidFinishLaunching(new NSNotification("NSApplicationDidFinishLaunchingNotification", this));
            Active = true;
        }

        /// <summary>
        /// Unlike AppKit, which ends the process, this only clears Running and returns. A Cancel or
        /// Later reply returns at once, and a later ReplyToApplicationShouldTerminate(true) only
        /// clears Running without sending WillTerminate.
        /// </summary>
        public void Terminate(NSObject sender)
        {
            var appDelegate = Delegate as NSApplicationDelegate;
            if (appDelegate != null && appDelegate.ApplicationShouldTerminate(this) != NSApplicationTerminateReply.Now)
            {
                return;
            }
            appDelegate?.WillTerminate(new NSNotification("NSApplicationWillTerminateNotification", this));
            Running = false;
        }

        public void ReplyToApplicationShouldTerminate(bool shouldTerminate)
        {
            if (shouldTerminate) Running = false;
        }

        public void Stop(NSObject sender) => Running = false;
        public void ActivateIgnoringOtherApps(bool flag) => Active = true;
        public void Hide(NSObject sender) => Active = false;
        public void Unhide(NSObject sender) => Active = true;
        public void RequestUserAttention(NSRequestUserAttentionType type) { }
        public void ArrangeInFront(NSObject sender) { }

        /// <summary>No event loop: the window is shown and the call returns as if it had been stopped.</summary>
        public nint RunModalForWindow(NSWindow window)
        {
            ModalWindow = window;
            window.IsVisible = true;
            // The result is the code from the latest StopModalWithCode made before this call, or
            // Stop if there was none. Because StopModalWithCode can only run before this call
            // returns, that code also carries over to later modal runs.
            return modalResponse;
        }

        nint modalResponse = (nint)NSModalResponse.Stop;

        public void StopModal() => ModalWindow = null;
        public void StopModalWithCode(nint code)
        {
            modalResponse = code;
            ModalWindow = null;
        }
        public void AbortModal() => ModalWindow = null;
        public void EndSheet(NSWindow sheet) => sheet.IsVisible = false;
        public void EndSheet(NSWindow sheet, nint returnCode) => sheet.IsVisible = false;
        public void BeginSheet(NSWindow sheet, NSWindow docWindow) => sheet.IsVisible = true;

        public static void EnsureUIThread() { }

        public delegate void NSWindowListHandler(NSWindow window, ref bool stop);

        /// <summary>The app's windows, the latest first, until the handler sets stop.</summary>
        public void EnumerateWindows(NSWindowListOptions options, NSWindowListHandler block)
        {
            bool stop = false;
            for (int i = windows.Count - 1; i >= 0 && !stop; i--) block(windows[i], ref stop);
        }
    }

    public enum NSRequestUserAttentionType : ulong
    {
        CriticalRequest = 0,
        InformationalRequest = 10,
    }

    public enum NSModalResponse : long
    {
        Cancel = 0,
        OK = 1,
        Stop = -1000,
        Abort = -1001,
        Continue = -1002,
    }

    public class NSDockTile : NSObject
    {
        public string BadgeLabel { get; set; }
        public NSView ContentView { get; set; }
        public void Display() { }
    }

    public class NSRunningApplication : NSObject
    {
        public static NSRunningApplication CurrentApplication { get; } = new NSRunningApplication { BundleIdentifier = NSBundle.MainBundle.BundleIdentifier };

        /// <summary>Only this process is known here.</summary>
        public static NSRunningApplication[] GetRunningApplications(string bundleIdentifier) =>
            CurrentApplication.BundleIdentifier == bundleIdentifier ? new[] { CurrentApplication } : new NSRunningApplication[0];

        public string BundleIdentifier { get; private set; }
        /// <summary>
        /// Gives the bundle identifier, where AppKit gives the app's localized display name.
        /// </summary>
        public string LocalizedName => BundleIdentifier;
        public NSUrl BundleUrl { get; set; }
        public int ProcessIdentifier => Environment.ProcessId;
        public bool Terminated { get; private set; }
        public bool Activate(NSApplicationActivationOptions options) => true;
        public bool Terminate() => Terminated = true;
        public bool ForceTerminate() => Terminated = true;
    }

    [Flags]
    public enum NSApplicationActivationOptions : ulong
    {
        Default = 0,
        ActivateAllWindows = 1,
        ActivateIgnoringOtherWindows = 2,
    }

    [Flags]
    public enum NSWindowListOptions : long
    {
        OrderedFrontToBack = 1 << 8,
    }
}
