/*
 * Code-behind for a MahApps MetroWindow dialog: on load it turns off the transition of its first
 * MetroContentControl and writes an Info trace entry via the LogOutput singleton.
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
    /// ScanToCloudDialogView.xaml 的交互逻辑
    /// </summary>
    public partial class ScanToCloudDialogView : MetroWindow
    {
        public ScanToCloudDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Done at Loaded rather than in the constructor, since the visual tree is complete
                // only then; the null check covers a tree without a MetroContentControl.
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
