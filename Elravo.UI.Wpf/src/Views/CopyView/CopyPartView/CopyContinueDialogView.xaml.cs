/*
 * A window that turns off content transitions on load, so its content shows without animation. A
 * separate loaded handler writes a "TraceView" entry to the program log asynchronously.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views.CopyView.CopyPartView
{
    public partial class CopyContinueDialogView : MetroWindow
    {
        public CopyContinueDialogView()
        {
            InitializeComponent();

            Loaded += (s, e) =>
            {
                var metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();

                // A window with no MetroContentControl descendant is left as it is.
                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Program, "TraceView");
        }
    }
}
