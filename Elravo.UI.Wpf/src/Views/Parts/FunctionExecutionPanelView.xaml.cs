/*
 * Makes each execution button clickable about 600 milliseconds after it loads.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// FunctionExecutionPanelView.xaml 的互動邏輯
    /// </summary>
    public partial class FunctionExecutionPanelView : UserControl
    {
        public FunctionExecutionPanelView() { InitializeComponent(); }

        private void ExecutionButtonLoaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is Button btn)) return;

            // The delay's continuation may run off the UI thread, so the change to the button is
            // sent back through the application dispatcher.
            Task.Delay(600).ContinueWith(_ =>
            {
                Application.Current.Dispatcher.Invoke(() => btn.IsHitTestVisible = true);
            });
        }
    }
}
