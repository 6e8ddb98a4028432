/*
 * User control holding a workflow DataGrid; while its view model reports admin mode, every
 * selection change is undone so that the grid keeps no cell selection.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// WorkflowManagmentView.xaml の相互作用ロジック
    /// </summary>
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "<保留中>")]
    public partial class WorkflowManagementView : UserControl
    {
        public WorkflowManagementView()
        {
            InitializeComponent();
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var scenarioView = sender as DataGrid;
            // A DataContext that is not a WorkflowManagementViewModel counts as non-admin, so
            // selection is left alone.
            var isAdmin = (this.DataContext as WorkflowManagementViewModel)?.IsWorkflowAdminMode ?? false;
            if (scenarioView is not null && isAdmin)
            {
                scenarioView.UnselectAllCells();
            }
        }
    }
}
