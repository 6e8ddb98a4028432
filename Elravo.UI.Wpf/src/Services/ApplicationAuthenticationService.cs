/*
 * Stores and shows whether the user has accepted the EULA. ShowAuthenticationUI opens a modal
 * dialog whose view model is given this service, then raises ApplicationAuthenticated with the
 * agreement flags the dialog left behind. DismissUI closes the most recently opened dialog. The
 * authentication info is saved and loaded as a serialized message in a file under the user
 * application data folder, and that folder is created on first use. Reads and writes run on
 * thread-pool tasks. A read returns null when the file is absent or cannot be parsed.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    public class ApplicationAuthenticationService : IApplicationAuthenticationService
    {
        /// <summary>
        /// File name, with no extension, used inside DataStoreService.UserApplicationDataPath.
        /// </summary>
        private static readonly string ApplicationAuthenticationFile = "AppAuthenticated";

        /// <summary>
        /// Holds the last dialog created by ShowAuthenticationUI so DismissUI can close it; it
        /// stays null until the dialog is first shown.
        /// </summary>
        private EULADialogView _window;

        public event EventHandler<ApplicationAuthenticatedEventArgs> ApplicationAuthenticated;

        public async Task MarkAsAuthenticated(ApplicationAuthenticationInfo authInfo)
        {
            await SetAuthenticationInfo(authInfo).ConfigureAwait(false);
        }

        public void ShowAuthenticationUI()
        {
            var viewModel = new EULADialogViewModel(this);

            _window = new EULADialogView
            {
                DataContext = viewModel,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };

            // ShowDialog blocks until the window closes, so the view model flags read below are
            // final.
            _window.ShowDialog();

            // Closing without OK clears the EULA flag even if the box was ticked, so Authenticated
            // is true only for an agreed-and-confirmed dialog; the improvement-program flag passes
            // through unchanged.
            if (!viewModel.IsOkSelected)
            {
                viewModel.IsEULAAgreed = false;
            }

            ApplicationAuthenticated?.Invoke(this, new ApplicationAuthenticatedEventArgs
            {
                Authenticated = viewModel.IsEULAAgreed,
                ImprovementProgramAgreed = viewModel.IsApplicationImprovementProgramAgreed
            });
        }

        public void DismissUI()
        {
            _window?.Close();
        }

        public async Task<ApplicationAuthenticationInfo> GetAuthenticationInfo()
        {
            return await Task.Run(() =>
            {
                try
                {
                    FileInfo fileInfo = GetApplicationAuthenticationFile();
                    if (File.Exists(fileInfo.FullName))
                    {
                        using (FileStream fileStream = fileInfo.Open(FileMode.Open))
                        {
                            return ApplicationAuthenticationInfo.CreateBuilder()
                                .MergeFrom(fileStream)
                                .Build();
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception e)
                {
                    // Any failure, including a corrupt file that MergeFrom cannot parse, is logged
                    // synchronously on the worker thread and reported as null, the same as no
                    // file.
                    LogOutput.LogWriteAsync(LogOutput.Event.E_EXCEPTION, $"{e.ToString()}", LogOutput.TypeCritical, null, e).Wait();
                    return null;
                }
            }).ConfigureAwait(false);
        }

        public async Task SetAuthenticationInfo(ApplicationAuthenticationInfo authInfo)
        {
            await Task.Run(() =>
            {
                // FileMode.Create truncates an existing file, so a shorter record leaves no
                // trailing bytes from the previous one.
                using (var fileStream = GetApplicationAuthenticationFile().Open(FileMode.Create))
                {
                    authInfo.WriteTo(fileStream);
                    fileStream.Flush();
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Creates the data directory when it is missing, so both reading and writing can use the
        /// returned path without checking it.
        /// </summary>
        private FileInfo GetApplicationAuthenticationFile()
        {
            var directoryInfo = new DirectoryInfo(DataStoreService.UserApplicationDataPath);

            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            return new FileInfo(Path.Combine(directoryInfo.FullName, ApplicationAuthenticationFile));
        }
    }
}
