namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[global::Foundation.Register ("DropColorSelectAccessoryView")]
	partial class DropColorSelectAccessoryView
	{
	}
}
