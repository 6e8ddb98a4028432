/*
 * Code-behind for a MahApps MetroWindow that disables its content transition on load and logs an
 * Info trace entry; when the window is closing it logs a Debug trace entry and then asks its
 * SelectDeviceViewModel to stop searching.
 */
using Elravo.Common.Log;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Controls;
    using MahApps.Metro.Controls;
    using Elravo.UI.Core.ViewModels;
    using UI.Wpf.Views.Helper;

    /// <summary>
    /// SelectDeviceView.xaml 的交互逻辑
    /// </summary>
    public partial class SelectDeviceView : MetroWindow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectDeviceView" /> class.
        /// </summary>
        public SelectDeviceView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Searched at Loaded, once the visual tree is built; a window with no
                // MetroContentControl is left unchanged.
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
        /// <summary>
        /// 画面閉じる
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント</param>
        private async void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "TraceView", LogOutput.TypeMethodTrace);
            // The cast yields null when DataContext is unset or of another type, and the
            // null-conditional call then skips StopSearch; StopSearch runs only after the awaited
            // log write completes, and e is never used, so the close is not cancelled here.
            var viewModel = this.DataContext as SelectDeviceViewModel;
            viewModel?.StopSearch();
        }
    }
}
