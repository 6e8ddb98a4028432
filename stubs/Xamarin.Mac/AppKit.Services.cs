// Stands in for Xamarin.Mac's AppKit system services (workspace, panels, sharing, notifications, bitmaps, text attributes): no native call; what needs the Mac desktop reports that it did nothing.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    /// <summary>No Finder or Launch Services here: opening answers false, icons are empty images, only this app runs.</summary>
    public class NSWorkspace : NSObject
    {
        public static NSWorkspace SharedWorkspace { get; } = new NSWorkspace();

        public NSRunningApplication[] RunningApplications => new[] { NSRunningApplication.CurrentApplication };
        public bool OpenUrl(NSUrl url) => false;
        public bool OpenFile(string fullPath) => false;
        public bool OpenFile(string fullPath, string appName) => false;
        public NSImage IconForFile(string fullPath) => new NSImage { Name = fullPath };
        public NSImage IconForFileType(string fileType) => new NSImage { Name = fileType };
        public string AbsolutePathForAppBundle(string bundleIdentifier) => null;
        public string FullPathForApplication(string appName) => null;
        public NSUrl UrlForApplication(string bundleIdentifier) => null;
        public bool SelectFile(string fullPath, string rootFullPath) => false;
        public void ActivateFileViewer(NSUrl[] fileUrls) { }
    }

    public class NSSavePanel : NSPanel
    {
        public NSSavePanel() { }
        protected NSSavePanel(NativeHandle handle) : base(handle) { }
        public NSSavePanel(NSCoder coder) : base(coder) { }

        public static NSSavePanel SavePanel => new NSSavePanel();

        public NSUrl Url { get; set; }
        public NSUrl DirectoryUrl { get; set; }
        public string Message { get; set; }
        public string Prompt { get; set; }
        public string NameFieldStringValue { get; set; }
        public string[] AllowedFileTypes { get; set; }
        public bool CanCreateDirectories { get; set; }
        public bool ShowsHiddenFiles { get; set; }
        public bool ExtensionHidden { get; set; }
        public bool TreatsFilePackagesAsDirectories { get; set; }

        /// <summary>No one to answer the panel here: it is cancelled.</summary>
        public virtual nint RunModal() => (nint)(long)NSModalResponse.Cancel;
        /// <summary>
        /// Calls onComplete at once, before returning, with Cancel; AppKit calls it later, when the
        /// sheet is dismissed.
        /// </summary>
        public virtual void BeginSheet(NSWindow window, Action<nint> onComplete) => onComplete((nint)(long)NSModalResponse.Cancel);
    }

    public class NSOpenPanel : NSSavePanel
    {
        public NSOpenPanel() { }
        protected NSOpenPanel(NativeHandle handle) : base(handle) { }
        public NSOpenPanel(NSCoder coder) : base(coder) { }

        public static NSOpenPanel OpenPanel => new NSOpenPanel();

        public bool CanChooseFiles { get; set; } = true;
        public bool CanChooseDirectories { get; set; }
        public bool AllowsMultipleSelection { get; set; }
        public bool ResolvesAliases { get; set; } = true;
        public NSUrl[] Urls { get; set; } = new NSUrl[0];
    }

    public class NSColorPanel : NSPanel
    {
        public static NSColorPanel SharedColorPanel { get; } = new NSColorPanel();

        public NSColor Color { get; set; } = NSColor.White;
        public bool ShowsAlpha { get; set; }
        public bool Continuous { get; set; }
        public NSColorPanelMode Mode { get; set; }
        public NSColorSpace ColorSpace => NSColorSpace.SRGBColorSpace;
        public NSView AccessoryView { get; set; }
        public void SetTarget(NSObject target) { }
        public void SetAction(Selector action) { }
    }

    public enum NSColorPanelMode : long
    {
        None = -1,
        Gray = 0,
        RGB = 1,
        CMYK = 2,
        HSB = 3,
        CustomPalette = 4,
        ColorList = 5,
        Wheel = 6,
        Crayon = 7,
    }

    public static class NSGraphics
    {
        public static void RectFill(CGRect aRect) { }
        public static void FrameRect(CGRect aRect) { }
    }

    public enum NSSharingContentScope : long
    {
        Item,
        Partial,
        Full,
    }

    public enum NSSharingServiceName
    {
        ComposeEmail,
        ComposeMessage,
        SendViaAirDrop,
    }

    public interface INSSharingServiceDelegate : INativeObject
    {
    }

    public class NSSharingServiceDelegate : NSObject, INSSharingServiceDelegate
    {
        public virtual void WillShareItems(NSSharingService sharingService, NSObject[] items) { }
        public virtual void DidShareItems(NSSharingService sharingService, NSObject[] items) { }
        public virtual void DidFailToShareItems(NSSharingService sharingService, NSObject[] items, NSError error) { }
        public virtual NSWindow SourceWindowForShareItems(NSSharingService sharingService, NSObject[] items, NSSharingContentScope sharingContentScope) => null;
    }

    /// <summary>No mail client here: no item can be shared, so a share fails and tells the delegate.</summary>
    public class NSSharingService : NSObject
    {
        NSSharingService(NSSharingServiceName name) { Name = name; }

        public static NSSharingService GetSharingService(NSSharingServiceName serviceName) => new NSSharingService(serviceName);

        public NSSharingServiceName Name { get; }
        public string Title => Name.ToString();
        public INSSharingServiceDelegate Delegate { get; set; }
        public string Subject { get; set; }
        public NSObject[] Recipients { get; set; }
        public string[] RecipientsAsStrings { get; set; }

        public bool CanPerformWithItems(NSObject[] items) => false;

        /// <summary>
        /// Only a delegate that derives from NSSharingServiceDelegate is told of the failure; one
        /// that merely implements the interface hears nothing.
        /// </summary>
        public void PerformWithItems(NSObject[] items)
        {
            (Delegate as NSSharingServiceDelegate)?.DidFailToShareItems(this, items, new NSError(new NSString("NSCocoaErrorDomain"), 3072));
        }
    }

    public enum NSBitmapImageFileType : ulong
    {
        Tiff,
        Bmp,
        Gif,
        Jpeg,
        Png,
        Jpeg2000,
    }

    /// <summary>A bitmap over encoded image data; its representations are the same bytes.</summary>
    public class NSBitmapImageRep : NSImageRep
    {
        readonly NSData data;

        public NSBitmapImageRep(NSData data) { this.data = data; }
        /// <summary>
        /// The CGImage is discarded, so this rep's data is empty.
        /// </summary>
        public NSBitmapImageRep(CGImage cgImage) { data = new NSData(); }

        /// <summary>
        /// Ignores the file type and properties and returns the bytes as given, so asking for Png
        /// does not re-encode them; AppKit converts to the requested format.
        /// </summary>
        public NSData RepresentationUsingTypeProperties(NSBitmapImageFileType storageType, NSDictionary properties = null) => data;
        public NSData TiffRepresentation => data;
    }

    public static class NSStringAttributeKey
    {
        public static NSString Font { get; } = new NSString("NSFont");
        public static NSString ForegroundColor { get; } = new NSString("NSColor");
        public static NSString BackgroundColor { get; } = new NSString("NSBackgroundColor");
        public static NSString UnderlineStyle { get; } = new NSString("NSUnderline");
        public static NSString UnderlineColor { get; } = new NSString("NSUnderlineColor");
        public static NSString ParagraphStyle { get; } = new NSString("NSParagraphStyle");
        public static NSString Link { get; } = new NSString("NSLink");
    }

    public enum NSUnderlineStyle : long
    {
        None = 0,
        Single = 1,
        Thick = 2,
        Double = 9,
    }
}
