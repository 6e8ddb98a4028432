using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	[Register ("ColorToneAdjustmentView")]
	partial class ColorToneAdjustmentView
	{
	}
}
