using Elravo.Common.Log;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    using System;
    using MvvmCross.Wpf.Views;

    public partial class ScanBeforeView : MvxWpfView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanBeforeView" /> class.
        /// </summary>
        public ScanBeforeView()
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
            // Runs on every Loaded event, so a view re-added to the visual tree logs again; async
            // void means a failing log write surfaces on the dispatcher rather than to any caller.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "TraceView", LogOutput.TypeMethodTrace);
        }    
    }
}
