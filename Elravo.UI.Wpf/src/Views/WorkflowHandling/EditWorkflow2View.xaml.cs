/*
 * MvvmCross WPF view that initializes its XAML and, from its loaded handler, awaits a trace-level
 * log write tagged "TraceView".
 */
using System.Windows;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
    public partial class EditWorkflow2View : MvxWpfView
    {
        public EditWorkflow2View()
        {
            InitializeComponent();
        }

        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceView", LogOutput.TypeMethodTrace);
        }
    }
}
