/*
 * Metro dialog window that, once loaded, turns off content transitions on the first
 * MetroContentControl in its visual tree; a separate loaded handler writes a trace log entry.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class WorkflowFileActionSettingDialogView : MetroWindow
    {
        public WorkflowFileActionSettingDialogView()
        {
            InitializeComponent();
            Loaded += (s, e) =>
            {
                // Looked up in Loaded, when the window's template has been applied.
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
