/*
 * View model for a guidance dialog that comes before the button registration setting dialog. The
 * constructor loads the title and message strings, and it enables Next at once when the device
 * context says this guidance was already shown. Next clears that first-time flag on the context,
 * saves the context in the background, closes this dialog and opens the button registration
 * setting dialog with the same context. Close only logs and dismisses. OpenEWSButton logs and
 * opens the push-scan destination page for the device.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DisplayStringResourceID = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Core.ViewModels
{
    public class EWSGuidanceDialogViewModel : MvxViewModel
    {
        IEWSGuidanceDialogService dialogService;

        public string Title { get; set; }
        public string Message { get; set; }

        DeviceContext context;

        private bool selectDestinationPC = false;

        /// <summary>
        /// NextCommandCanExecute returns this flag, so Next stays disabled while it is false. The
        /// setter notifies listeners only when the value actually changes, and it re-queries
        /// NextCommand so bound buttons refresh.
        /// </summary>
        public bool SelectDestinationPC
        {
            get
            {
                return this.selectDestinationPC;
            }
            set
            {
                if (this.selectDestinationPC != value)
                {
                    this.selectDestinationPC = value;
                    this.RaisePropertyChanged(() => SelectDestinationPC);
                    this.NextCommand.RaiseCanExecuteChanged();
                }
            }
        }

        private ElravoMvxCommand closeCommand;
        public ElravoMvxCommand CloseCommand => closeCommand ?? (closeCommand = new ElravoMvxCommand(async () =>
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
            this.dialogService.Dismiss();
        }));

        /// <summary>
        /// This field initializer runs before the constructor body, so the service is already
        /// resolved when the Title and Message lookups use it.
        /// </summary>
        IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        public EWSGuidanceDialogViewModel(IEWSGuidanceDialogService dialogService, DeviceContext context)
        {
            this.dialogService = dialogService;
            this.context = context;

            this.Title = this.displayStringService.GetString(DisplayStringResourceID.INF_EWS_GUIDANCE_TITLE);
            this.Message = this.displayStringService.GetString(DisplayStringResourceID.INF_EWS_GUIDANCE_MESSAGE);

            // The first time this guidance shows, the flag is true and Next starts disabled. Later
            // showings start with SelectDestinationPC true.
            if (!context.ButtonRegistrationSettingInfo.IsFirsttimeEwsGuidance)
            {
                SelectDestinationPC = true;
            }
        }

        private ElravoMvxCommand nextCommand;
        public ElravoMvxCommand NextCommand => nextCommand ?? (nextCommand = new ElravoMvxCommand(NextCommandExecute, NextCommandCanExecute));
        public void NextCommandExecute()
        {
            // The trace write is started but not awaited, so the rest of Next runs without waiting
            // for it.
            var task = Task.Run(async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
            });

            // The context gets a rebuilt settings object with the first-time flag set to false.
            // The next dialog is shown with this same context, so it sees the updated value.
            context.ButtonRegistrationSettingInfo = UpdateIsFirsttimeEwsGuidance();

            // The save runs in the background, and the dialogs switch without waiting for it to
            // finish.
            _ = Task.Run(async () =>
                {
                    await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(context).ConfigureAwait(false);
                });

            dialogService.Dismiss();
            Mvx.Resolve<IButtonRegistrationSettingDialogService>().Show(this.context);
        }

        public bool NextCommandCanExecute()
        {
            return SelectDestinationPC;
        }

        /// <summary>
        /// The builder starts from the current settings, and only the first-time flag is set before
        /// the new object is built.
        /// </summary>
        private Common.Descriptor.Application.ButtonRegistrationSettingInfo UpdateIsFirsttimeEwsGuidance()
        {
            var builder = Common.Descriptor.Application.ButtonRegistrationSettingInfo.CreateBuilder(context.ButtonRegistrationSettingInfo);

            builder.SetIsFirsttimeEwsGuidance(false);

            return builder.Build();
        }

        private ElravoMvxCommand openEWSButton;
        public ElravoMvxCommand OpenEWSButton => openEWSButton ?? (openEWSButton = new ElravoMvxCommand(async () =>
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
            Mvx.Resolve<IOpenEWSService>().OpenPushScanDestinationPage(this.context.DeviceInfoCapability);
        }));

    }
}
