/*
 * Metro dialog window: its constructor hooks a Loaded lambda that turns off transitions on the
 * first MetroContentControl descendant, and a named handler records a trace-level entry tagged
 * "TraceView".
 */
using System.Windows;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;

namespace Elravo.UI.Wpf.Views
{
    public partial class WorkflowGuidanceDialogView : MetroWindow
    {
        public WorkflowGuidanceDialogView()
        {
            InitializeComponent();
            Loaded += (s, e) =>
            {
                var control = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (control != null)
                {
                    // Skipped silently when no such control exists.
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
