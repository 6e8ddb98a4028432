/*
 * Code-behind for a MahApps MetroWindow dialog that, when loaded, disables the content transition
 * of its first MetroContentControl and records an Info trace entry via LogOutput.GetInstance().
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
    /// SelectDeviceInformationDialogView.xaml 的交互逻辑
    /// </summary>
    public partial class SelectDeviceInformationDialogView : MetroWindow
    {
        public SelectDeviceInformationDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var control = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (control != null)
                {
                    // Turning TransitionsEnabled off makes the content appear without the MahApps
                    // transition animation; this is skipped when the search finds no control.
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
