/*
 * A view model for a dialog that shows an email's sender, receiver, size, subject and message
 * before it is sent. Send reports true to the listener. Cancel reports false straight away, or,
 * when needConfirmWhenCancel is set, first shows a warning with discard and cancel buttons and
 * names this object as that warning's listener. The warning's choice comes back through
 * MessageDialogButtonSelected, which reports false only if discard was picked.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Email;
using System;
using System.Collections.Generic;
using System.Text;

namespace Elravo.UI.Core.ViewModels
{
    public class EmailPreviewDialogViewModel : MvvmCross.Core.ViewModels.MvxViewModel, IMessageDialogListener
    {
        private string sender;
        private string receiver;
        private string subject;
        private string size;
        private string mainMessage;
        private IEmailPreviewDialogListener listener;
        private IEmailPreviewDialogService dialogService;
        /// <summary>
        /// Starts true, and only the discard button's action sets it to false. Nothing sets it
        /// back, so after one discard it stays false.
        /// </summary>
        private bool isUserAgree = true;
        private bool needConfirmWhenCancel;

        /// <summary>
        /// These field initializers run before the constructor body, so both services are resolved
        /// from the MvvmCross container whenever an instance is created.
        /// </summary>
        IMessageDialogService messagedialogService = MvvmCross.Platform.Mvx.Resolve<IMessageDialogService>();
        IDisplayStringService displayStringService = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();

        public string Title => displayStringService.GetString("SCN_SAVE_EMAIL_CONFIRMATION");

        public string Sender
        {
            get { return sender; }
            set
            {
                if (sender != value)
                {
                    sender = value;
                    RaisePropertyChanged(() => Sender);
                }
            }
        }

        public string Size
        {
            // The stored value gets "KB" appended only when read. For example, a stored "12" reads
            // as "12KB", and a null size reads as "KB". The setter compares against the stored
            // value, not the suffixed one.
            get { return size + "KB"; }
            set
            {
                if (size != value)
                {
                    size = value;
                    RaisePropertyChanged(() => Size);
                }
            }
        }

        public string Receiver
        {
            get { return receiver; }
            set
            {
                if (receiver != value)
                {
                    receiver = value;
                    RaisePropertyChanged(() => Receiver);
                }
            }
        }

        public string Subject
        {
            get { return subject; }
            set
            {
                if (subject != value)
                {
                    subject = value;
                    RaisePropertyChanged(()=> Subject);
                }
            }
        }

        public string MainMessage
        {
            get { return mainMessage; }
            set
            {
                if (mainMessage != value)
                {
                    mainMessage = value;
                    RaisePropertyChanged(()=> MainMessage);
                }
            }
        }

        /// <summary>
        /// The constructor sets the backing fields directly, so no property change notifications
        /// are raised for these first values.
        /// </summary>
        public EmailPreviewDialogViewModel(IEmailPreviewDialogListener listener, IEmailPreviewDialogService dialogService,  string sender, 
            string receiver, string filesize, string subject, string mainMessage, bool needConfirmWhenCancel)
        {
            this.sender = sender;
            this.receiver = receiver;
            this.size = filesize;
            this.subject = subject;
            this.mainMessage = mainMessage;
            this.listener= listener;
            this.dialogService = dialogService;
            this.needConfirmWhenCancel = needConfirmWhenCancel;
        }

        private ElravoMvxCommand cancelCommand;

        public ElravoMvxCommand CancelCommand
        {
            get
            {
                // The command is created on first access and then reused for every later access.
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(()=>
                {
                    if(needConfirmWhenCancel == false)
                    {
                        listener.PreviewDialogButtonSelectedAsync(dialogService,false);
                    }
                    else
                    {
                        // Only the discard button carries an action. Choosing the other button
                        // just closes the warning and leaves the preview dialog open.
                        var buttonOk = new MessageDialogButton() { Type = MessageDialogButtonType.Normal, Title = displayStringService.GetString("APP_DISCARD_FUNCTION"), PressedAction = () => { isUserAgree = false; } };
                        var buttonCancel = new MessageDialogButton() { Type = MessageDialogButtonType.Normal, Title = displayStringService.GetString("APP_CANCEL_FUNCTION") };
                        var buttons = new List<MessageDialogButton>();
                        buttons.Add(buttonOk);
                        buttons.Add(buttonCancel);
                        // Passing this as the listener routes the user's choice back to
                        // MessageDialogButtonSelected.
                        messagedialogService.Show(this, MessageDialogType.Warning, displayStringService.GetString("INF_EMAIL_SEND_CANCEL_TITLE"), displayStringService.GetString("INF_EMAIL_SEND_CANCEL_MESSAGE"), buttons);
                    }

                }));
            }
        }


        private ElravoMvxCommand sendCommand;

        public ElravoMvxCommand SendCommand
        {
            get
            {
                // Lazily created and cached like CancelCommand, and it reports no confirmation
                // step.
                return sendCommand ?? (sendCommand = new ElravoMvxCommand(() =>
                {
                    listener.PreviewDialogButtonSelectedAsync(dialogService,true);
                }));
            }
        }

        public void MessageDialogButtonSelected(IMessageDialogService messagedialogService, MessageDialogButton button)
        {
            // The button's action has to run before the flag is checked, so that a discard press
            // has already cleared isUserAgree when the check happens.
            messagedialogService.Dismiss();
            // The null-conditional call is needed because the cancel button has no PressedAction.
            button.PressedAction?.Invoke();
            if(isUserAgree == false)
            {
                listener.PreviewDialogButtonSelectedAsync(dialogService,false);
            }
        }
    }
}
