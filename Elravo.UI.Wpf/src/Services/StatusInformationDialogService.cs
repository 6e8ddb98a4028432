/*
 * Shows the status information dialog modally over the main window and lets its view model close
 * it. Show blocks until the window closes. The view model receives this service so it can call
 * Dismiss, which closes the window most recently created by Show.
 */
using System.Windows;

using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// ステータス情報ダイアログサービス
    /// </summary>
    public class StatusInformationDialogService : IStatusInformationDialogService
    {
        #region fields
        private Window window;
        #endregion

        #region methods
        /// <summary>
        /// ステータス情報ダイアログの表示
        /// </summary>
        /// <param name="deviceStatusDisplayObject">ステータス情報 : DeviceStatusDisplayObject, 使用しない場合NULL</param>
        public void Show(DeviceStatusDisplayObject deviceStatusDisplayObject)
        {
            window = CreateWindow();
            window.DataContext = new StatusInformationDialogViewModel(deviceStatusDisplayObject, this);
            window.ShowDialog();
        }
        /// <summary>
        /// ステータス情報ダイアログの終了
        /// </summary>
        public void Dismiss()
        {
            // Before the first Show the field is null and this does nothing.
            window?.Close();
        }

        private static Window CreateWindow()
        {
            return new StatusInformationDialogView()
            {
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false
            };
        }
        #endregion
    }
}
