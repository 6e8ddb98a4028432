/*
 * A plain WPF window rather than a MahApps one, so it has no transition to switch off. Its only
 * behavior is writing a view-trace entry to the operation log in Window_Loaded.
 */
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// CircleIndicatorDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class CircleIndicatorDialogView : Window
    {
        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public CircleIndicatorDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is async void, so the method returns at the await and a failing write is raised on
        /// the dispatcher.
        /// </summary>
        async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);
        }
    }
}
