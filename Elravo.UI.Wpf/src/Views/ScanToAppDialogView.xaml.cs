/*
 * Code-behind for a MahApps MetroWindow dialog whose only behaviour is to disable its content
 * transition on load and write an Info trace entry to the shared log.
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
    /// ScanToAppDialogView.xaml 的交互逻辑
    /// </summary>
    public partial class ScanToAppDialogView : MetroWindow
    {
        public ScanToAppDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Searched in the Loaded handler because the descendants are available only after
                // loading; FirstOrDefault gives null when none exists.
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
