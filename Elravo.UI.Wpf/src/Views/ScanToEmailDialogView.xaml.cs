/*
 * Code-behind for a MahApps MetroWindow dialog that disables its content transition once loaded
 * and logs an Info trace line with the "TraceView" tag through LogOutput.
 */
using Elravo.Common.Log;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    using System;
    using System.Linq;
    using System.Windows.Controls;
    using MahApps.Metro.Controls;
    using UI.Core.ViewModels;
    using UI.Wpf.Views.Helper;

    /// <summary>
    /// ScanToEmailDialogView.xaml 的交互逻辑
    /// </summary>
    public partial class ScanToEmailDialogView : MetroWindow
    {
        public ScanToEmailDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Only the first MetroContentControl returned by the Descendants helper is
                // changed; this lookup runs at Loaded because the visual tree is built by then.
                var control = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (control != null)
                {
                    control.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント</param>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "TraceView", LogOutput.TypeMethodTrace);
        }        
    }
}
