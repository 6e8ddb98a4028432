/*
 * Builds a dialog view with a single Loaded handler attached in the constructor. It disables
 * content transitions on the first MetroContentControl found, then awaits a trace log entry
 * through LogOutput.GetInstance().
 */
using System.Linq;

using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;


namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// RemainingPageSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class RemainingPageSettingDialogView
    {
        public RemainingPageSettingDialogView()
        {

            this.InitializeComponent();

            // Transitions are turned off before the await, so they are already disabled even if
            // the log write is slow or throws.
            this.Loaded += async (s, e) =>
            {
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }

                // ログ記録
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.発生,
                    "TraceView",
                    LogOutput.TypeMethodTrace,
                    null, // エラー詳細
                    null); // 置換リスト
            };
        }
    }
}
