/*
 * Shows the push function setting wizard in a MetroWindow with content transitions turned off.
 * Closing is allowed only when the bound wizard view model agrees.
 */
using MahApps.Metro.Controls;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Wpf.Views.Helper;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views.PushFunctionSetting
{
    public partial class PushFunctionSettingWizardView : MetroWindow
    {
        #region Constructor

        public PushFunctionSettingWizardView()
        {
            InitializeComponent();

            // Disabling transitions on the first MetroContentControl found must wait until Loaded,
            // when the visual tree can be searched.
            Loaded += (s, e) =>
            {
                var ctrl = this.Descendants<MetroContentControl>().FirstOrDefault();

                if (ctrl != null)
                    ctrl.TransitionsEnabled = false;
            };
        }

        #endregion Constructor

        /// <summary>
        /// A DataContext other than the wizard view model yields null, which falls back to true and
        /// lets the window close.
        /// </summary>
        private void MetroWindow_Closing(object sender, CancelEventArgs e) { e.Cancel = !((this.DataContext as PushFunctionSettingWizardViewModel)?.CanClose() ?? true); }
    }
}
