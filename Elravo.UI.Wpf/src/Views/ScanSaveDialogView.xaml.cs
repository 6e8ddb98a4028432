/*
 * Code-behind for a MahApps MetroWindow dialog; on load it disables the content transition of the
 * first MetroContentControl it finds and logs an Info trace entry through LogOutput.GetInstance().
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
    /// ScanSaveDialogView.xaml 的交互逻辑
    /// </summary>
    public partial class ScanSaveDialogView : MetroWindow
    {
        public ScanSaveDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var control = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (control != null)
                {
                    // With transitions off, the dialog content appears without the
                    // MetroContentControl entrance animation; this runs only when such a control
                    // was found.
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
