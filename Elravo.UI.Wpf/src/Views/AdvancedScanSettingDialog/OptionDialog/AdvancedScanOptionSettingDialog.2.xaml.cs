using Elravo.UI.Wpf.Services;
using System.Windows;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// AdvancedScanOptionSettingDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class AdvancedScanOptionSettingDialog
    {
      
    }
}
