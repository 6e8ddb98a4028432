/*
 * Tracks whether the user has accepted the license terms. ShowAuthenticationUI shows the license
 * dialog and then raises ApplicationAuthenticated with the agreement flags read from its view
 * model. The other methods read and write one file in the user application data directory. Whether
 * that file exists is the authentication test, and its content is a serialized
 * ApplicationAuthenticationInfo that is read and written on a thread-pool task.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Api;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Utils.Extension;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.ViewModel;
using Elravo.UI.Mac.Views;
using Elravo.UI.Resources.PCL.Strings;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.Services
{
    public class ApplicationAuthenticationService : ElravoDialogServiceBase, IApplicationAuthenticationService
    {
        /// <summary>
        /// File name only; GetApplicationAuthenticationFile joins it to the data directory.
        /// </summary>
        static readonly string ApplicationAuthenticationFile = "AppAuthenticated";
        public event EventHandler<ApplicationAuthenticatedEventArgs> ApplicationAuthenticated;
        public void ShowAuthenticationUI()
        {
            var vc = this.CreateViewController<EULADialogViewModel, EULADialogViewController>();
            var vm = new EULADialogViewModel(this);
            vc.ViewModel = vm;
            var controller = new EULADialogController(vc, vc.ViewModel.Title);

            Show(controller.Window, true);

            // Raised after Show returns, with whatever the view model's two flags hold at that
            // point; nothing happens if no handler is attached.
            ApplicationAuthenticated?.Invoke(this, new ApplicationAuthenticatedEventArgs
            {
                Authenticated = vm.IsEULAAgreed,
                ImprovementProgramAgreed = vm.IsApplicationImprovementProgramAgreed
            });
        }

        public void DismissUI()
        {
            Dismiss();
        }

        public async Task<ApplicationAuthenticationInfo> GetAuthenticationInfo()
        {
            return await Task.Run(() =>
            {
                // OpenOrCreate creates an empty file when none exists, so the builder merges from
                // an empty stream instead of the open failing.
                using (var fs = this.GetApplicationAuthenticationFile().Open(FileMode.OpenOrCreate))
                {
                    ApplicationAuthenticationInfo.Builder builder = ApplicationAuthenticationInfo.CreateBuilder();
                    builder.MergeFrom(fs);
                    return builder.Build();
                }
            }).ConfigureAwait(false);
        }

        public bool IsAlreadyAuthenticated()
        {
            // Checks only that the file exists; its content is neither read nor checked.
            return GetApplicationAuthenticationFile().Exists;
        }

        /// <summary>
        /// Has the same effect as SetAuthenticationInfo, to which it delegates.
        /// </summary>
        public async Task MarkAsAuthenticated(ApplicationAuthenticationInfo authInfo)
        {
            await SetAuthenticationInfo(authInfo).ConfigureAwait(false);
        }

        public async Task SetAuthenticationInfo(ApplicationAuthenticationInfo authInfo)
        {
            await Task.Run(() =>
            {
                // FileMode.Create truncates any earlier content, so the file holds only this
                // authInfo.
                using (var fs = this.GetApplicationAuthenticationFile().Open(FileMode.Create))
                {
                    authInfo.WriteTo(fs);
                    fs.Flush();
                }
            }).ConfigureAwait(false);
        }

        FileInfo GetApplicationAuthenticationFile()
        {
            // The directory is created on demand, so both reads and writes can open the file
            // without a missing-folder error.
            DirectoryInfo dataStoreDirectory = new DirectoryInfo(DataStoreService.UserApplicationDataPath);
            if (!dataStoreDirectory.Exists)
            {
                dataStoreDirectory.Create();
            }
            return new FileInfo(System.IO.Path.Combine(dataStoreDirectory.FullName, ApplicationAuthenticationFile));
        }
    }
}
