/*
 * A BOCLogSetting error-message dialog window whose code only loads its markup and, once loaded,
 * switches off the transition animation of the first MetroContentControl found.
 */
using MahApps.Metro.Controls;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// BOCLogSettingErrorMessageDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class BOCLogSettingErrorMessageDialogView : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public BOCLogSettingErrorMessageDialogView()
        {
            InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                // FirstOrDefault gives null when no such control exists, and the check skips the
                // assignment in that case.
                if (child != null) child.TransitionsEnabled = false;

            };
        }
    }
}
