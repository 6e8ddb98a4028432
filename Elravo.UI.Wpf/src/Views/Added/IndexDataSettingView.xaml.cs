using System.Windows;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;

namespace Elravo.UI.Wpf.Views
{
    public partial class IndexDataSettingView : Window
    {
        public IndexDataSettingView()
        {
            InitializeComponent();
        }

        // A list that gets the focus with nothing selected selects its first entry (the view model's commands).
        private void DataList_GotFocus(object sender, RoutedEventArgs e)
        {
            (DataContext as IndexDataSettingViewModel)?.DataListGotFocusCommand.Execute();
        }

        private void SelectedDataList_GotFocus(object sender, RoutedEventArgs e)
        {
            (DataContext as IndexDataSettingViewModel)?.SelectedDataListGotFocusCommand.Execute();
        }
    }
}
