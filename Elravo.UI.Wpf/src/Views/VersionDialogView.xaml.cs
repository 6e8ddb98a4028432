/*
 * Metro dialog window: a Loaded lambda turns off content transitions on the first
 * MetroContentControl below the window, while the separate handler writes a trace-level entry
 * tagged "TraceView".
 */
using System.Windows;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;

namespace Elravo.UI.Wpf.Views
{
    public partial class VersionDialogView : MetroWindow
    {
        public VersionDialogView()
        {
            InitializeComponent();
            Loaded += (s, e) =>
            {
                // FirstOrDefault yields null when the template has no such control, and the check
                // below skips that case.
                var control = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (control != null)
                {
                    control.TransitionsEnabled = false;
                }
            };
        }

        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceView", LogOutput.TypeMethodTrace);
        }
    }
}
