using Foundation;

namespace Elravo.UI.Mac.Views.Parts
{
	partial class UsbDeviceSearchResultView
	{
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
