// Stands in for Xamarin.Mac's AppKit windows and controllers (NSWindow, NSWindowController, NSViewController, panels): no nib is loaded, nothing is shown on a screen.
using System;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    public enum NSWindowOrderingMode : long
    {
        Below = -1,
        Out = 0,
        Above = 1,
    }

    [Flags]
    public enum NSWindowStyle : ulong
    {
        Borderless = 0,
        Titled = 1,
        Closable = 2,
        Miniaturizable = 4,
        Resizable = 8,
        FullSizeContentView = 1 << 15,
    }

    public enum NSBackingStore : ulong
    {
        Retained,
        Nonretained,
        Buffered,
    }

    public interface INSWindowDelegate : INativeObject
    {
    }

    /// <summary>The optional delegate methods, sent as Objective-C sends them: the method the delegate exports under the selector answers; a delegate without it gets the default.</summary>
    public static class NSWindowDelegate_Extensions
    {
        public static bool WindowShouldClose(this INSWindowDelegate This, NSObject sender)
        {
            if (This is NSWindowDelegate windowDelegate)
            {
                return windowDelegate.WindowShouldClose(sender);
            }
            foreach (var method in This.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                var export = (ExportAttribute)Attribute.GetCustomAttribute(method, typeof(ExportAttribute));
                if (export?.Selector == "windowShouldClose:")
                {
                    return (bool)method.Invoke(This, new object[] { sender });
                }
            }
            return true;
        }
    }

    public class NSWindowDelegate : NSObject, INSWindowDelegate
    {
        public NSWindowDelegate() { }
        protected NSWindowDelegate(NativeHandle handle) : base(handle) { }

        public virtual bool WindowShouldClose(NSObject sender) => true;
        public virtual void DidChangeScreen(NSNotification notification) { }
        public virtual void WillClose(NSNotification notification) { }
        public virtual void DidResize(NSNotification notification) { }
        public virtual void DidBecomeKey(NSNotification notification) { }
        public virtual void DidResignKey(NSNotification notification) { }
        public virtual void DidMove(NSNotification notification) { }
    }

    public class NSWindow : NSResponder
    {
        public static NSString WillCloseNotification { get; } = new NSString("NSWindowWillCloseNotification");
        public static NSString DidResizeNotification { get; } = new NSString("NSWindowDidResizeNotification");
        public static NSString DidBecomeKeyNotification { get; } = new NSString("NSWindowDidBecomeKeyNotification");

        public NSWindow() { }
        /// <summary>
        /// The rect is taken as the frame, and the backing type and defer flag are ignored here;
        /// AppKit treats this rect as the content area and, for titled windows, makes the frame
        /// taller by the title bar.
        /// </summary>
        public NSWindow(CGRect contentRect, NSWindowStyle aStyle, NSBackingStore bufferingType, bool deferCreation)
        {
            Frame = contentRect;
            StyleMask = aStyle;
        }
        protected NSWindow(NativeHandle handle) : base(handle) { }
        public NSWindow(NSCoder coder) : base(coder) { }

        NSView contentView;
        bool visible;

        public CGRect Frame { get; private set; }
        public string Identifier { get; set; }
        public NSWindowStyle StyleMask { get; set; }
        public string Title { get; set; }
        public INSWindowDelegate Delegate { get; set; }
        public NSWindowController WindowController { get; set; }
        public NSViewController ContentViewController
        {
            get => contentViewController;
            set
            {
                contentViewController = value;
                ContentView = value?.View;
            }
        }
        NSViewController contentViewController;
        public NSView ContentView
        {
            get => contentView ?? (ContentView = new NSView());
            set
            {
                contentView = value;
                if (value != null) value.window = this;
            }
        }
        public bool IsVisible
        {
            get => visible;
            set
            {
                visible = value;
                if (value) NSApplication.SharedApplication.Register(this);
            }
        }
        public bool IsKeyWindow => IsVisible && NSApplication.SharedApplication.KeyWindow == this;
        /// <summary>
        /// Main follows key here; AppKit can have one window main while another, such as a panel,
        /// is key.
        /// </summary>
        public bool IsMainWindow => IsKeyWindow;
        public bool IsMiniaturized { get; private set; }
        public bool IsZoomed { get; private set; }
        public bool ReleasedWhenClosed { get; set; }
        public bool Movable { get; set; } = true;
        public bool MovableByWindowBackground { get; set; }
        public bool HasShadow { get; set; } = true;
        public bool Opaque { get; set; } = true;
        public bool TitlebarAppearsTransparent { get; set; }
        public NSWindowTitleVisibility TitleVisibility { get; set; }
        public NSColor BackgroundColor { get; set; }
        public NFloat AlphaValue { get; set; } = 1;
        public NSWindowLevel Level { get; set; }
        public CGSize MinSize { get; set; }
        public CGSize MaxSize { get; set; }
        public CGSize ContentMinSize { get; set; }
        public CGSize ContentMaxSize { get; set; }
        public NSWindow ParentWindow { get; set; }
        public NSWindow AttachedSheet { get; private set; }
        public NSWindow SheetParent { get; private set; }
        public bool IsSheet => SheetParent != null;
        public NSScreen Screen => NSScreen.MainScreen;
        public NSAppearance Appearance { get; set; }
        public NSResponder FirstResponder { get; private set; }
        public NSWindowCollectionBehavior CollectionBehavior { get; set; }
        public NSToolbar Toolbar { get; set; }
        public string FrameAutosaveName { get; set; }
        /// <summary>
        /// Always 1 here; AppKit gives 2 on Retina displays.
        /// </summary>
        public NFloat BackingScaleFactor => 1;

        public void SetFrame(CGRect frameRect, bool display) => Frame = frameRect;
        public void SetFrame(CGRect frameRect, bool display, bool animate) => Frame = frameRect;
        public void SetFrameOrigin(CGPoint aPoint) => Frame = new CGRect(aPoint, Frame.Size);
        public virtual void SetFrameTopLeftPoint(CGPoint aPoint) => Frame = new CGRect(aPoint.X, aPoint.Y - Frame.Height, Frame.Width, Frame.Height);
        public void SetContentSize(CGSize aSize) => Frame = new CGRect(Frame.Location, aSize);
        /// <summary>
        /// Frame and content rects are the same here, whatever the style; AppKit subtracts or adds
        /// the title bar for titled windows.
        /// </summary>
        public CGRect ContentRectFor(CGRect frameRect) => frameRect;
        public CGRect FrameRectFor(CGRect contentRect) => contentRect;
        /// <summary>
        /// Does nothing here; AppKit moves the window to the middle of its screen.
        /// </summary>
        public void Center() { }
        public void MakeKeyAndOrderFront(NSObject sender) => IsVisible = true;
        public void MakeKeyWindow() => IsVisible = true;
        public void MakeMainWindow() => IsVisible = true;
        public void OrderFront(NSObject sender) => IsVisible = true;
        public void OrderFrontRegardless() => IsVisible = true;
        public void OrderOut(NSObject sender) => visible = false;
        public void OrderBack(NSObject sender) { }
        public void Miniaturize(NSObject sender) => IsMiniaturized = true;
        public void Deminiaturize(NSObject sender) => IsMiniaturized = false;
        public void Zoom(NSObject sender) => IsZoomed = !IsZoomed;
        public void Display() { }
        public void Update() { }
        public bool MakeFirstResponder(NSResponder aResponder)
        {
            FirstResponder = aResponder;
            return true;
        }
        public void AddChildWindow(NSWindow childWin, NSWindowOrderingMode place)
        {
            childWin.ParentWindow = this;
            childWin.IsVisible = true;
        }
        public void RemoveChildWindow(NSWindow childWin) => childWin.ParentWindow = null;
        /// <summary>
        /// The completion handler is never called, here or in EndSheet, which also drops the return
        /// code; AppKit calls it with that code when the sheet ends.
        /// </summary>
        public void BeginSheet(NSWindow sheetWindow, Action<NSModalResponse> completionHandler)
        {
            AttachedSheet = sheetWindow;
            sheetWindow.SheetParent = this;
            sheetWindow.IsVisible = true;
        }
        public void EndSheet(NSWindow sheetWindow) => EndSheet(sheetWindow, NSModalResponse.Stop);
        public void EndSheet(NSWindow sheetWindow, NSModalResponse returnCode)
        {
            AttachedSheet = null;
            sheetWindow.SheetParent = null;
            sheetWindow.IsVisible = false;
        }
        /// <summary>
        /// A new, unattached button comes back on every call and for any style here; AppKit returns
        /// the window's own button, or null when the style has none.
        /// </summary>
        public NSButton StandardWindowButton(NSWindowButton b) => new NSButton();

        /// <summary>
        /// WillClose reaches only delegates derived from NSWindowDelegate here; AppKit also sends
        /// windowWillClose: to a delegate that merely exports it.
        /// </summary>
        public virtual void Close()
        {
            var windowDelegate = Delegate as NSWindowDelegate;
            var notification = new NSNotification(WillCloseNotification, this);
            windowDelegate?.WillClose(notification);
            NSNotificationCenter.DefaultCenter.PostNotification(notification);
            visible = false;
            NSApplication.SharedApplication.Unregister(this);
        }

        /// <summary>
        /// Only delegates derived from NSWindowDelegate are asked here, and the style mask is not
        /// checked; AppKit asks any delegate that answers windowShouldClose: and beeps without
        /// closing when the window has no close button.
        /// </summary>
        public virtual void PerformClose(NSObject sender)
        {
            var windowDelegate = Delegate as NSWindowDelegate;
            if (windowDelegate == null || windowDelegate.WindowShouldClose(sender)) Close();
        }
    }

    public enum NSWindowButton : ulong
    {
        CloseButton,
        MiniaturizeButton,
        ZoomButton,
    }

    public enum NSWindowTitleVisibility : long
    {
        Visible,
        Hidden,
    }

    public enum NSWindowLevel : long
    {
        Normal = 0,
        Floating = 3,
        ModalPanel = 8,
        MainMenu = 24,
        Status = 25,
        PopUpMenu = 101,
        ScreenSaver = 1000,
    }

    [Flags]
    public enum NSWindowCollectionBehavior : ulong
    {
        Default = 0,
        CanJoinAllSpaces = 1,
        MoveToActiveSpace = 2,
        Managed = 4,
        Transient = 8,
        Stationary = 16,
        FullScreenPrimary = 128,
        FullScreenAuxiliary = 256,
    }

    public class NSPanel : NSWindow
    {
        public NSPanel() { }
        protected NSPanel(NativeHandle handle) : base(handle) { }
        public NSPanel(NSCoder coder) : base(coder) { }
    }

    public class NSWindowController : NSResponder
    {
        NSWindow window;

        public NSWindowController() { }
        public NSWindowController(NSWindow window) { Window = window; }
        public NSWindowController(string windowNibName) { WindowNibName = windowNibName; }
        /// <summary>
        /// The owner is ignored here; AppKit makes it the nib's owner.
        /// </summary>
        public NSWindowController(string windowNibName, NSObject owner) { WindowNibName = windowNibName; }
        protected NSWindowController(NativeHandle handle) : base(handle) { }
        public NSWindowController(NSCoder coder) : base(coder) { }

        public string WindowNibName { get; }

        /// <summary>No nib exists: the window is made by NibStandIn the first time it is asked for.</summary>
        public virtual NSWindow Window
        {
            get
            {
                if (window == null)
                {
                    WindowWillLoad();
                    window = NibStandIn.Create<NSWindow>(this, "Window");
                    window.WindowController = this;
                    NibStandIn.ConnectOutlets(this, window);
                    WindowDidLoad();
                }
                return window;
            }
            set
            {
                window = value;
                if (value != null) value.WindowController = this;
            }
        }
        public bool IsWindowLoaded => window != null;
        public NSViewController ContentViewController
        {
            get => Window.ContentViewController;
            set => Window.ContentViewController = value;
        }
        public NSObject Document { get; set; }
        public bool ShouldCascadeWindows { get; set; }

        public virtual void WindowWillLoad() { }
        public virtual void WindowDidLoad() { }
        public virtual void LoadWindow() { _ = Window; }
        public virtual void ShowWindow(NSObject sender) => Window.MakeKeyAndOrderFront(sender);
        public virtual void Close() => window?.Close();
    }

    public class NSViewController : NSResponder
    {
        NSView view;

        public NSViewController() { }
        public NSViewController(string nibNameOrNull, NSBundle nibBundleOrNull)
        {
            NibName = nibNameOrNull;
            NibBundle = nibBundleOrNull;
        }
        protected NSViewController(NativeHandle handle) : base(handle) { }
        public NSViewController(NSCoder coder) : base(coder) { }

        public string NibName { get; }
        public NSBundle NibBundle { get; }
        public virtual string Title { get; set; }
        public virtual NSObject RepresentedObject { get; set; }
        public NSViewController ParentViewController { get; private set; }
        public NSViewController PresentingViewController { get; private set; }
        public NSViewController[] ChildViewControllers => children.ToArray();
        readonly System.Collections.Generic.List<NSViewController> children = new System.Collections.Generic.List<NSViewController>();
        public CGSize PreferredContentSize { get; set; }

        /// <summary>No nib exists: the view is made by NibStandIn the first time it is asked for.</summary>
        public virtual NSView View
        {
            get
            {
                if (view == null)
                {
                    LoadView();
                    ViewDidLoad();
                }
                return view;
            }
            set => view = value;
        }
        public bool IsViewLoaded => view != null;

        public virtual void LoadView()
        {
            if (view != null) return;
            view = NibStandIn.Create<NSView>(this, "View");
            NibStandIn.ConnectOutlets(this, view);
        }
        public virtual void ViewDidLoad() { }
        public virtual void ViewWillAppear() { }
        public virtual void ViewDidAppear() { }
        public virtual void ViewWillDisappear() { }
        public virtual void ViewDidDisappear() { }
        public virtual void ViewWillLayout() { }
        public virtual void ViewDidLayout() { }
        public virtual void UpdateViewConstraints() { }
        public virtual void DismissController(NSObject sender) => PresentingViewController?.DismissViewController(this);

        public virtual void AddChildViewController(NSViewController childViewController)
        {
            children.Add(childViewController);
            childViewController.ParentViewController = this;
        }
        public virtual void RemoveFromParentViewController()
        {
            ParentViewController?.children.Remove(this);
            ParentViewController = null;
        }
        public virtual void PresentViewControllerAsSheet(NSViewController viewController) => Present(viewController);
        public virtual void PresentViewControllerAsModalWindow(NSViewController viewController) => Present(viewController);
        public virtual void DismissViewController(NSViewController viewController)
        {
            viewController.ViewWillDisappear();
            viewController.PresentingViewController = null;
            viewController.ViewDidDisappear();
        }

        void Present(NSViewController viewController)
        {
            viewController.PresentingViewController = this;
            viewController.ViewWillAppear();
            viewController.ViewDidAppear();
        }
    }

    public class NSScreen : NSObject
    {
        public static NSScreen MainScreen { get; } = new NSScreen();
        public static NSScreen[] Screens => new[] { MainScreen };
        /// <summary>
        /// A fixed 1920 by 1080 screen is reported here, and VisibleFrame equals it; AppKit reports
        /// the real display and leaves the menu bar and Dock out of the visible frame.
        /// </summary>
        public CGRect Frame => new CGRect(0, 0, 1920, 1080);
        public CGRect VisibleFrame => Frame;
        public NFloat BackingScaleFactor => 1;
    }

    public class NSToolbar : NSObject
    {
        public bool Visible { get; set; }
        public NSToolbarItem[] Items { get; set; } = new NSToolbarItem[0];
    }

    public class NSToolbarItem : NSObject
    {
        public string Label { get; set; }
        public NSImage Image { get; set; }
        public bool Enabled { get; set; }
        public string Identifier { get; set; }
    }
}
