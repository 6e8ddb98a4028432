/*
 * Code-behind for a UserControl with no behaviour beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// DropOutColorView.xaml の相互作用ロジック
    /// </summary>
    public partial class DropOutColorView : UserControl
    {
        public DropOutColorView()
        {
            // Instantiates the elements declared in the XAML markup.
            InitializeComponent();
        }
    }
}
