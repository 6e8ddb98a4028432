using System;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// ViewModel to display dialog notifying RemoteSetup was not installed
    /// </summary>
    public class RemoteSetupInstallErrorDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// Dialog Service
        /// </summary>
        private IRemoteSetupInstallErrorDialogService dialogService;

        /// <summary>
        /// Device Context
        /// </summary>
        private DeviceContext context;

        /// <summary>
        /// Display string Service
        /// </summary>
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dialogService">Dialog Service</param>
        /// <param name="context">Device Context</param>
        public RemoteSetupInstallErrorDialogViewModel(IRemoteSetupInstallErrorDialogService dialogService, DeviceContext context)
        {
            this.dialogService = dialogService;
            this.context = context;

            // Title and Message are looked up once here and not refreshed afterwards.
            this.Title = this.displayStringService.GetString("INF_REMOTESETUP_NOTINSTALLED_TITLE");
            this.Message = this.displayStringService.GetString("INF_REMOTESETUP_NOTINSTALLED_MESSAGE");
            // This throws if context or its DeviceInfoCapability is null. A null or empty URL is
            // allowed and only hides the link button.
            this.Url = dialogService.GetSupportSiteURL(this.context.DeviceInfoCapability.ModelName);
        }

        /// <summary>
        /// Title of this dialog
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Message displayed in this dialog
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// URL of website for RemoteSetup download
        /// </summary>
        private string Url { get; }

        /// <summary>
        /// Visibility of LinkButton Visibility
        /// </summary>
        public bool IsLinkButton
        {
            // The button is shown only when the support site URL is non-empty; Url never changes
            // after construction, so no change notification is raised.
            get { return !string.IsNullOrEmpty(this.Url); }
        }

        /// <summary>
        /// LinkButtonCommand
        /// </summary>
        private ElravoMvxCommand linkButtonCommand = null;

        /// <summary>
        /// Command on clicking LinkButton
        /// </summary>
        public ElravoMvxCommand LinkButtonCommand
        {
            get
            {
                // The browser service is resolved on each click rather than cached. The command
                // itself does not check the URL and relies on the button being hidden when it is
                // empty.
                return this.linkButtonCommand = this.linkButtonCommand ??
                    new ElravoMvxCommand(() => Mvx.Resolve<IWebBrowserService>().Open(this.Url));
            }
        }
        /// <summary>
        /// CloseCommand
        /// </summary>
        private ElravoMvxCommand closeCommand = null;
        /// <summary>
        /// Close
        /// </summary>
        public ElravoMvxCommand CloseCommand
        {
            get
            {
                return closeCommand = closeCommand ??
                    new ElravoMvxCommand(async () =>
                    {
                        // The log write is awaited first, so if it throws the dialog stays open.
                        await LogOutput.GetInstance().WriteAsync(
                            LogOutput.Event.UserOperation,
                            "TraceCommand",
                            LogOutput.TypeAnalysis,
                            null, null);

                        this.dialogService.Dismiss();
                    });
            }
        }
    }
}
