/*
 * An MvvmCross view rather than a window, so it does no transition handling. MvxWpfView_Loaded
 * only writes a view-trace entry to the operation log.
 */
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// DocumentSelectView.xaml の相互作用ロジック
    /// </summary>
    public partial class DocumentSelectView : MvxWpfView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DocumentSelectView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This is async void, so a failure in the log write is raised on the dispatcher rather
        /// than returned.
        /// </summary>
        async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            // 操作履歴ログ出力
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);
        }
    }
}
