using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
	public partial class PDFOptionSettingView : NSView
	{
	}
}
