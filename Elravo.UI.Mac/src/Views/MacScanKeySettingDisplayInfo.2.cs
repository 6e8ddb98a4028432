/*
 * Wraps a scan key setting display entry as an NSObject whose name and icon are exported for
 * key-value coding, so AppKit bindings can show it while the original entry stays reachable.
 */
using Elravo.UI.Core.Services;
using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Views
{
	public class MacScanKeySettingDisplayInfo:NSObject
	{
		[Export("DisplayName")]
		public NSString DisplayName{ get; private set; }

		[Export("IconImage")]
		public NSImage IconImage{ get; private set; }

		public ScanKeySettingDisplayInfo originInfo{ get; private set; }

		public MacScanKeySettingDisplayInfo (ScanKeySettingDisplayInfo info)
		{
            DisplayName = new NSString(info.DisplayName);
            IconImage = NSImage.ImageNamed(info.NormalIconPath);
            originInfo = info;
		}
	}
}
