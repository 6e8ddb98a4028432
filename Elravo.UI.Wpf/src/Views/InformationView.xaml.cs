/*
 * An MvvmCross information view with no window or transition handling. MvxWpfView_Loaded only
 * writes a view-trace entry to the operation log.
 */
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// InformationView.xaml の相互作用ロジック
    /// </summary>
    public partial class InformationView : MvxWpfView
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public InformationView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This is async void, so the caller does not wait for the log write and a failure is
        /// raised on the dispatcher.
        /// </summary>
        async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            // 操作履歴ログ出力
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);
        }
    }
}
