/*
 * Shows the workflow export settings as a modal dialog owned by the main window and keeps the
 * window so Dismiss can close it.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;
using System.Collections.Generic;
using System.Windows;
namespace Elravo.UI.Wpf.Services
{
    public class ExportWorkflowSettingDialogService : IExportWorkflowSettingDialogService
    {
        private Window dialog;

        /// <summary>
        /// エクスポートするワークフロー設定ダイアログを表示する
        /// </summary>
        public void Show(IEnumerable<WorkflowDisplayObject> exportWorkflows)
        {
            // The view model receives this service together with the workflows to export.
            var viewModel = new ExportWorkflowSettingViewModel(this, exportWorkflows);
            Window window = new ExportWorkflowSettingView
            {
                DataContext = viewModel,
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false,
            };
            dialog = window;
            // Blocks until the dialog closes; the dialog field keeps referring to the last window
            // shown.
            window.ShowDialog();
        }

        /// <summary>
        /// エクスポートするワークフロー設定ダイアログを閉じる
        /// </summary>
        public void Dismiss()
        {
            if (dialog != null)
            {
                dialog.Close();
            }
        }
    }
}
