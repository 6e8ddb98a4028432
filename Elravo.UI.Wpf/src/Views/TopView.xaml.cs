/*
 * MvvmCross WPF view that only initializes its XAML and writes a trace log entry from its loaded
 * handler.
 */
using MvvmCross.Wpf.Views;
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
    public partial class TopView : MvxWpfView
    {
        public TopView()
        {
            InitializeComponent();
        }

        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceView", LogOutput.TypeMethodTrace);
        }
    }
}
