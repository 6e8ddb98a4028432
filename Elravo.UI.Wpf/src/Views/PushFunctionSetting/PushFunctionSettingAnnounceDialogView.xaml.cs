/*
 * Shows a push function setting announcement in a MetroWindow with content transitions turned off.
 * Closing is allowed only when the bound view model agrees.
 */
using MahApps.Metro.Controls;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Wpf.Views.Helper;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views.PushFunctionSetting
{
    /// <summary>
    /// PushFunctionSettingAnnounceDialogView.xaml 的互動邏輯
    /// </summary>
    public partial class PushFunctionSettingAnnounceDialogView : MetroWindow
    {
        #region Constructor

        public PushFunctionSettingAnnounceDialogView()
        {
            InitializeComponent();

            // The search waits for Loaded so the window's visual tree exists; the first
            // MetroContentControl found has its transition animations switched off.
            Loaded += (s, e) =>
            {
                var ctrl = this.Descendants<MetroContentControl>().FirstOrDefault();

                if (ctrl != null)
                    ctrl.TransitionsEnabled = false;
            };
        }

        #endregion Constructor

        /// <summary>
        /// If the DataContext is not the announce view model, the null result falls back to true
        /// and the window closes; otherwise the close is cancelled when CanClose returns false.
        /// </summary>
        private void MetroWindow_Closing(object sender, CancelEventArgs e) { e.Cancel = !((this.DataContext as PushFunctionSettingAnnounceDialogViewModel)?.CanClose() ?? true); }
    }
}
