// Code-behind of the InstallAdditionalApp page's view (missing from 027).
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using MainInst.Common;

namespace MainInst.View
{
    public partial class InstallAdditionalApp : UserControl
    {
        public InstallAdditionalApp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the app's program; entries without one do nothing.
        /// </summary>
        private void AppButton_Click(object sender, RoutedEventArgs e)
        {
            AddtionalAppInfo app = ((FrameworkElement)sender).DataContext as AddtionalAppInfo;
            if (app != null && !string.IsNullOrEmpty(app.AppLocation))
            {
                Process.Start(new ProcessStartInfo(app.AppLocation) { UseShellExecute = true });
            }
        }
    }
}
