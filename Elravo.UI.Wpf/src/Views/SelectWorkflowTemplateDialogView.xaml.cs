/*
 * Code-behind for a MahApps Metro dialog window: once the window is loaded, it turns off content
 * transitions on its first MetroContentControl, and a separate handler writes a trace log entry.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class SelectWorkflowTemplateDialogView : MetroWindow
    {
        public SelectWorkflowTemplateDialogView()
        {
            InitializeComponent();
            Loaded += (s, e) =>
            {
                // Searched in Loaded because the templated visual tree exists only then.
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
