/*
 * Wraps one PrintSourceDisplayInfo in an NSObject so Objective-C key-value access can read its
 * name as an NSString and its icon as an NSImage looked up by name, while PrintSource stays
 * available for the selection handler.
 */
using Foundation;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views
{
    [Register("MacPrintSourceDisplayInfo")]
    public class MacPrintSourceDisplayInfo : NSObject
    {
        #region Property
        [Export(nameof(DisplayName))]
        public Foundation.NSString DisplayName { get; }

        [Export(nameof(NormalIconImage))]
        public AppKit.NSImage NormalIconImage { get; }

        public PrintSource PrintSource { get; }
        #endregion

        #region Constructor
        public MacPrintSourceDisplayInfo(PrintSourceDisplayInfo info)
        {
            DisplayName = info.DisplayName.ToNSString();
            NormalIconImage = AppKit.NSImage.ImageNamed(info.NormalIconPath);
            PrintSource = info.PrintSource;
        }
        #endregion
    }
}
