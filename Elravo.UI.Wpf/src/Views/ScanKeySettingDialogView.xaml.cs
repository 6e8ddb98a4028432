/*
 * Code-behind for a MahApps MetroWindow dialog that, after loading, switches off the transition
 * animation of its first MetroContentControl and records an Info trace line via the LogOutput
 * singleton.
 */
using Elravo.Common.Log;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    using System;
    using System.Linq;
    using MahApps.Metro.Controls;
    using UI.Core.ViewModels;
    using UI.Wpf.Views.Helper;

    /// <summary>
    /// ScanKeySettingDialogView.xaml 的交互逻辑
    /// </summary>
    public partial class ScanKeySettingDialogView : MetroWindow
    {
        public ScanKeySettingDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Looked up at Loaded time, when the visual tree exists; if the Descendants helper
                // yields no MetroContentControl, the window is left unchanged.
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
