/*
 * Code-behind for a MahApps MetroWindow dialog: when the window loads it disables the content
 * transition on its first MetroContentControl, and its load handler writes an Info trace entry
 * through the shared LogOutput instance.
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
    /// ScanDetailSettingDialogView.xaml 的交互逻辑
    /// </summary>
    public partial class ScanDetailSettingDialogView : MetroWindow
    {
        public ScanDetailSettingDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // The search sits in a Loaded handler because the visual tree is only complete
                // once the window has loaded.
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
