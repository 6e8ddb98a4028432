/*
 * A BOCLogSetting information dialog window. On each Loaded event it first disables the transition
 * of the first MetroContentControl found, then awaits a view-trace write to the operation log.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// BOCLogSettingInformationDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class BOCLogSettingInformationDialogView : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        public BOCLogSettingInformationDialogView()
        {
            InitializeComponent();
            // The lambda is async, so an exception from WriteAsync is raised on the dispatcher
            // rather than returned to the code that raised Loaded.
            this.Loaded += async (s, e) =>
            {
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (child != null) child.TransitionsEnabled = false;
                // This comes after the transition change, so that change is made before the first
                // await yields.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView, "TraceView", LogOutput.TypeMethodTrace, null);

            };
        }
    }
}
