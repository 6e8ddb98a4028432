/*
 * Wraps a core ScanActionDisplayObject in an NSObject whose DisplayName and IconImage are exported
 * for key-value coding, so AppKit can read them. The wrapped object is kept in OriginObj for
 * handing back to view model commands.
 */
using AppKit;
using Foundation;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("MacScanActionDisplayObject")]
    public class MacScanActionDisplayObject : NSObject
    {
        [Export("DisplayName")] public NSString DisplayName { get; set; }

        [Export("IconImage")] public NSImage IconImage => this.iconImage;
        private NSImage iconImage;
        public ScanActionDisplayObject OriginObj { get; private set; }
        
        public MacScanActionDisplayObject(ScanActionDisplayObject scanActionDisplayObject)
        {
            this.OriginObj = scanActionDisplayObject;
            this.DisplayName = scanActionDisplayObject.DisplayName.ToNSString();
            // NSImage.ImageNamed looks the icon up by name, so IconPath must name an image
            // resource, not a file path.
            this.iconImage = NSImage.ImageNamed(scanActionDisplayObject.IconPath);

        }
    }
}
