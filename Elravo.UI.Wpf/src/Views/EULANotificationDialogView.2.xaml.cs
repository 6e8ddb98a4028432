/*
 * Code-behind for the EULA notification window, whose constructor only loads the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// EULANotificationDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class EULANotificationDialogView : Window
    {
        public EULANotificationDialogView()
        {
            InitializeComponent();
        }
    }
}
