/*
 * Code-behind for a MahApps MetroWindow dialog: once it has loaded, the first MetroContentControl
 * in it has its transition turned off, and an Info trace entry goes to the shared log.
 */
using Elravo.Common.Log;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    using System;
    using System.Linq;
    using MahApps.Metro.Controls;
    using UI.Wpf.Views.Helper;

    /// <summary>
    /// ScanToSharePointDialogView.xaml 的交互逻辑
    /// </summary>
    public partial class ScanToSharePointDialogView : MetroWindow
    {
        public ScanToSharePointDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Run at Loaded so the visual tree exists; if no MetroContentControl is found,
                // nothing changes.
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
