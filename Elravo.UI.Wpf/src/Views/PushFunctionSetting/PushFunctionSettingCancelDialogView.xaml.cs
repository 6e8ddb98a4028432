/*
 * Shows a push function setting cancel dialog in a MetroWindow with content transitions turned
 * off.
 */
using MahApps.Metro.Controls;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views.PushFunctionSetting
{
    /// <summary>
    /// PushFunctionSettingCancelDialogView.xaml 的互動邏輯
    /// </summary>
    public partial class PushFunctionSettingCancelDialogView : MetroWindow
    {
        #region Constructor

        public PushFunctionSettingCancelDialogView()
        {
            InitializeComponent();

            // This runs after Loaded, once the visual tree exists, and only the first
            // MetroContentControl found is changed; if none is found nothing happens.
            Loaded += (s, e) =>
            {
                var ctrl = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (ctrl != null)
                    ctrl.TransitionsEnabled = false;
            };
        }

        #endregion Constructor
    }
}
