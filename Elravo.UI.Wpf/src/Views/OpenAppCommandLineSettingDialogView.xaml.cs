/*
 * Builds a dialog view with one Loaded handler. That handler first disables the transition
 * animation of the first MetroContentControl found, then awaits a trace log entry from
 * LogOutput.GetInstance().
 */
using System.Linq;
using System.Windows;

using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;


namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// OpenAppCommandLineSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class OpenAppCommandLineSettingDialogView
    {
        public OpenAppCommandLineSettingDialogView()
        {
            this.InitializeComponent();

            // The lambda is async so the log write can be awaited. The transition change runs
            // first, before the handler yields at that await.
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
