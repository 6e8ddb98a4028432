/*
 * Lets the user choose whether to be told about app updates, persisting that choice in the
 * application settings, and shows the update dialogs. ShouldUpdateApp asks the update service
 * whether a newer version exists and keeps its URL, which the download button of
 * ShowUpdateConfirmMessageDialog later uses, so the check should run first. The view model passes
 * itself as listener to every dialog it shows, so button presses come back through
 * MessageDialogButtonSelected, which closes the dialog and runs the button's action. Services come
 * from the Mvx container in the constructor.
 */
namespace Elravo.UI.Core.ViewModels
{
    using MvvmCross.Platform;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Services;

    public class AppUpdateViewModel: MvvmCross.Core.ViewModels.MvxViewModel, IMessageDialogListener
    {
        /// <summary>
        /// Two-state form of the stored boolean setting, for binding to an option control.
        /// </summary>
        public enum UpdateNotify
        {
            NotNotify,
            Notify,
        }
        private IMessageDialogService messageDialogService;
        private ApplicationSettingService applicationSettingService;
        private IDisplayStringService displayStringService;
        private IApplicationInformationService applicationInformationService;
        private string url;

        public bool ShouldShowAppUpdateMessage
        {
            // Read from the in-memory settings on each get, so it reflects the last
            // SaveShouldShowAppUpdateMessage call.
            get { return applicationSettingService.AppSetting.ShouldShowAppUpdateMessage; }
        }

        public UpdateNotify SelectedOption
        {
            get
            {
                // Derived rather than stored: true maps to Notify, false to NotNotify.
                if (ShouldShowAppUpdateMessage)
                {
                    return UpdateNotify.Notify;
                }

                return UpdateNotify.NotNotify;
            }

            set
            {
                // Each known value is written and saved at once; any other value leaves the
                // setting alone but still raises the change notification.
                switch (value)
                {
                    case UpdateNotify.NotNotify:
                        SaveShouldShowAppUpdateMessage(false);
                        break;
                    case UpdateNotify.Notify:
                        SaveShouldShowAppUpdateMessage(true);
                        break;
                    default:
                        break;
                }

                RaisePropertyChanged(() => SelectedOption);
            }
        }

        public void ShowUpdateConfirmMessageDialog()
        {
            var updateNow = new MessageDialogButton()
            {
                Title = displayStringService.GetString("APP_NOW_DOWNLOAD_FUNCTION"),
                PressedAction = () =>
                {
                    // Uses the URL kept by the last ShouldUpdateApp call that found an update,
                    // read when the button is pressed.
                    Mvx.Resolve<IAppUpdateService>().Update(url, true);
                }
            };
            var cancel = new MessageDialogButton()
            {
                Title = displayStringService.GetString("APP_CANCEL_FUNCTION"),
                PressedAction = () => { },
            };

            messageDialogService.Show(
                this,
                MessageDialogType.Info,
                displayStringService.GetString("APP_SOFTWARE_UPDATE_TITLE"),
                displayStringService.GetString("APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE"),
                new List<MessageDialogButton>()
                {
                    updateNow, cancel,
                },
                false);
        }

        public async Task<bool> ShouldUpdateApp()
        {
            // With ConfigureAwait(false) the code after the await, including the url write, may
            // run off the calling thread.
            var result = await Mvx.Resolve<IAppUpdateService>().CheckUpdateExists().ConfigureAwait(false);

            // url is only overwritten when an update exists, so a negative check keeps any earlier
            // URL.
            if (result.UpdateExists)
            {
                url = result.URL;
            }

            return result.UpdateExists;
        }

        public void ShowLatestVersionMessageDialog(string ipsVersion)
        {
            var close = new MessageDialogButton()
            {
                Title = displayStringService.GetString("APP_CLOSE_FUNCTION"),
                PressedAction = () => { },
            };

            messageDialogService.Show(
                this,
                MessageDialogType.Info,
                displayStringService.GetString("INF_UP_TO_DATE_TITLE"),
                applicationInformationService.GetProductName() + "\r\n- " + ipsVersion,
                new List<MessageDialogButton>()
                {
                    close
                },
                false);
        }

        public AppUpdateViewModel()
        {
            messageDialogService = Mvx.Resolve<IMessageDialogService>();
            var storeToXMLService = Mvx.Resolve<ISettingStoreToXMLService>();
            // Each view model creates its own ApplicationSettingService over the resolved XML
            // store service.
            applicationSettingService = new ApplicationSettingService(storeToXMLService);
            displayStringService = Mvx.Resolve<IDisplayStringService>();
            applicationInformationService = Mvx.Resolve<IApplicationInformationService>();
        }

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // Dismiss comes first, so the button's action runs with this dialog already closed.
            dialogService.Dismiss();
            button.PressedAction();
        }

        public void SaveShouldShowAppUpdateMessage(bool shouldShowAppUpdateMessage)
        {
            // Updates the value ShouldShowAppUpdateMessage reads, then persists it through Save.
            applicationSettingService.AppSetting.ShouldShowAppUpdateMessage = shouldShowAppUpdateMessage;
            applicationSettingService.Save();
        }
    }
}
