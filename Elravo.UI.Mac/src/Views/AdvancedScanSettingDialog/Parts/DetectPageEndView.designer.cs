using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register ("DetectPageEndView")]
	partial class DetectPageEndView
	{
	}
}
