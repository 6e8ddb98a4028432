/*
 * Loads EmailPreviewDialogView's XAML markup and adds no behavior of its own.
 */
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class EmailPreviewDialogView : Window
    {
        public EmailPreviewDialogView()
        {
            InitializeComponent();
        }
    }
}
