using Elravo.Common.Log;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    using System;
    using MvvmCross.Wpf.Views;

    public partial class ScanAfterView : MvxWpfView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanAfterView" /> class.
        /// </summary>
        public ScanAfterView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント</param>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, so the view is logged again each time it is re-added to
            // the visual tree; async void means a failing log write is raised on the dispatcher,
            // not to a caller.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "TraceView", LogOutput.TypeMethodTrace);
        }    
    }
}
