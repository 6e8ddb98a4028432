/*
 * Window code-behind that only loads EWSGuidanceDialogView's XAML, with no logic.
 */
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class EWSGuidanceDialogView : Window
    {
        public EWSGuidanceDialogView()
        {
            InitializeComponent();
        }
    }
}
