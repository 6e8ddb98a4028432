using System;
using System.Windows;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Views
{
    public partial class ButtonRegistrationSettingDialogView : Window
    {
        public ButtonRegistrationSettingDialogView()
        {
            InitializeComponent();
        }

        /// <summary>The view model drops its close guard and the navigation data once the dialog is gone.</summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            (DataContext as ButtonRegistrationSettingDialogViewModel)?.ClosedCommand.Execute();
        }
    }
}
