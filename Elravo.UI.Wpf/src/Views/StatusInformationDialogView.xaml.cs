/*
 * Metro dialog window whose single Loaded handler first turns off content transitions on the first
 * MetroContentControl found below it, then writes a trace log entry.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class StatusInformationDialogView : MetroWindow
    {
        public StatusInformationDialogView()
        {
            InitializeComponent();
            Loaded += async (s, e) =>
            {
                var control = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (control != null)
                {
                    // Set before the await, so it takes effect synchronously within the Loaded
                    // event.
                    control.TransitionsEnabled = false;
                }
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceView", LogOutput.TypeMethodTrace);
            };
        }
    }
}
