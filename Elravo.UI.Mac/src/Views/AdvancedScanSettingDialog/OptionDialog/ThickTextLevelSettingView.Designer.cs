using Foundation;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    [Register ("ThickTextLevelSettingView")]
    partial class ThickTextLevelSettingView
    {
    }
}
