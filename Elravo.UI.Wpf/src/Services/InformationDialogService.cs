/*
 * Opens the license, privacy policy or version dialog modally over the main window and closes it
 * on request. Each dialog's view model receives this service. Dismiss closes the window stored by
 * the latest Show. The license view model is also given the License folder under Resources in the
 * application's base directory.
 */
using System;
using System.IO;
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Wpf.Views;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Services
{
    public class InformationDialogService : IInformationDialogService
    {
        private Window informationDialog;
        
        public void Show(InformationType informationType)
        {
            // The field is replaced on every call, so Dismiss targets the most recently shown
            // dialog. Calling Dismiss before any Show throws NullReferenceException.
            this.informationDialog = this.CreateWindow(informationType);
            this.informationDialog.Owner = Application.Current.MainWindow;
            this.informationDialog.ShowInTaskbar = false;
            this.informationDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the window closes, for instance when Dismiss is called.
            this.informationDialog.ShowDialog();
        }
        
        private Window CreateWindow(InformationType informationType)
        {
            switch (informationType)
            {
                case InformationType.License:
                    return CreateLicenseWindow();
                case InformationType.PRIVACY:
                    return CreatePrivacyPolicyWindow();
                // Version and any unlisted InformationType both open the version dialog.
                case InformationType.Version:
                default:
                    return CreateVersionWindow();
            }
        }
        
        private Window CreateLicenseWindow()
        {
            var window = new LicenseDialogView();
            var licenseDirectory = GetLicenseDirectory();
            window.DataContext = new LicenseInformationViewModel(this, licenseDirectory);
            return window;
        }
        
        private Window CreateVersionWindow()
        {
            return new VersionDialogView { DataContext = new VersionInformationViewModel(this) };
        }         
        
        private Window CreatePrivacyPolicyWindow()
        {
            return new PrivacyPolicyDialogView { DataContext = new PrivacyPolicyDialogViewModel(this) };
        }
        
        public void Dismiss()
        {
            this.informationDialog.Close();
        }

        /// <summary>
        /// ライセンスディレクトリを取得する
        /// </summary>
        /// <returns></returns>
        private IDirectory GetLicenseDirectory()
        {
            var directoryInfo = new DirectoryInfo(GetLicenseDirectoryPath());
            return new DirectoryImpl(directoryInfo);
        }

        /// <summary>
        /// ライセンスディレクトリのパスを取得する
        /// </summary>
        /// <returns></returns>
        private string GetLicenseDirectoryPath()
        {
            return Path.Combine(this.GetResourcesDirectoryPath(), "License");
        }

        /// <summary>
        /// Resourcesディレクトリのパスを取得する
        /// </summary>
        /// <returns></returns>
        private string GetResourcesDirectoryPath()
        {
            // The path is built from the application's base folder, giving base\Resources\License
            // whatever the current directory is.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
        }
    }
}
