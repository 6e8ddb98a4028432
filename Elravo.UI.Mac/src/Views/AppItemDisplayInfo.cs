/*
 * Wraps an open-application display object as an NSObject, with AppIcon and AppName exported to
 * Objective-C so Cocoa key-value bindings can read them.
 */
using AppKit;
using Foundation;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Mac.Utils;
using CoreGraphics;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views
{
    [Register("AppItemDisplayInfo")]
    public class AppItemDisplayInfo : NSObject
    {
        public OpenApplicationDisplayObject DisplayObject { get; private set; }

        [Export("AppIcon")]
        public NSImage AppIcon { get; set; }

        [Export("AppName")]
        public NSString AppName { get; set; }

        public AppItemDisplayInfo(OpenApplicationDisplayObject displayObject)
        {
            this.DisplayObject = displayObject;
            // IconData is used only if it is an NSImage; any other type leaves AppIcon null.
            this.AppIcon = displayObject.IconData as NSImage;
            this.AppName = displayObject.ApplicationName.ToNSString();
        }
    }
}
