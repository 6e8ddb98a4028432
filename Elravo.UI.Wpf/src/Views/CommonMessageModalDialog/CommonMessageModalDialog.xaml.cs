/*
 * Modal message dialog that, on load, turns off transitions on the first MetroContentControl among
 * its descendants and keeps itself out of the taskbar. MetroWindow_Loaded writes a trace entry
 * through the shared LogOutput instance and awaits it asynchronously, so loading is not blocked.
 */
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views.CommonMessageModalDialog
{
    /// <summary>
    /// CommonMessageModalDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class CommonMessageModalDialog
    {
        public CommonMessageModalDialog()
        {
            InitializeComponent();
            Loaded += (s, e) =>
            {
                var transitionsEnable = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if (transitionsEnable != null)
                {
                    transitionsEnable.TransitionsEnabled = false;
                }
                ShowInTaskbar = false;
            };
        }

        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceView", LogOutput.TypeMethodTrace, null, null, "", "", "", 0, 0);
        }
    }
}
