using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register ("ErrorDiffusionToneAdjustmentView")]
partial class ErrorDiffusionToneAdjustmentView
{
	void ReleaseDesignerOutlets ()
	{
	}
}
