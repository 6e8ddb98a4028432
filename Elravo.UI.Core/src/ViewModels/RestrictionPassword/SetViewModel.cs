/*
 * Backs the form for setting a restriction password, with a new-password entry, a confirmation
 * entry, an OK command and an error dialog. Each edit to either field re-evaluates whether OK can
 * run, which requires both fields to be non-empty. When OK runs and the entries match, the form is
 * dismissed through the service with true. When they don't match, an error message dialog is
 * shown, and this class, acting as its listener, closes that dialog when its button is pressed.
 */
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using System.Collections.Generic;

namespace Elravo.UI.Core.ViewModels.RestrictionPassword
{
    public class SetViewModel : IMessageDialogListener
    {        
        private IRestrictionPasswordService _service;
        /// <summary>
        /// Both dialog services are resolved from the Mvx container when the object is constructed,
        /// so they must be registered before this class is created.
        /// </summary>
        private readonly IMessageDialogService _messageDialogService = Mvx.Resolve<IMessageDialogService>();
        private readonly IDisplayStringService _displayStringService = Mvx.Resolve<IDisplayStringService>();

        public SetViewModel(IRestrictionPasswordService service)
        {
            this._service = service;
        }

        string new_password;
        public string NewPassword
        {
            get
            {
                return this.new_password;
            }
            set
            {
                this.new_password = value;
                this.OkCommand.RaiseCanExecuteChanged();
            }
        }

        string confirmPassword;
        public string ConfirmPassword
        {
            get
            {
                return this.confirmPassword;
            }
            set
            {
                this.confirmPassword = value;
                this.OkCommand.RaiseCanExecuteChanged();
            }
        }

        ElravoMvxCommand okCommand;
        public virtual ElravoMvxCommand OkCommand
        {
            get
            {
                return this.okCommand ?? (this.okCommand = new ElravoMvxCommand(
                    () =>
                    {
                        // The comparison is ordinal string equality. For example, "abc" and "ABC"
                        // don't match and lead to the error dialog.
                        if(this.NewPassword == ConfirmPassword)
                        {
                            this._service.Dismiss(true);
                        }
                        else
                        {
                            this.ShowError();
                        }
                    },
                    () => !string.IsNullOrEmpty(this.NewPassword) && !string.IsNullOrEmpty(ConfirmPassword)));
            }
        }

        /// <summary>
        /// The single OK button is given no PressedAction, so pressing it goes through
        /// MessageDialogButtonSelected, which only dismisses the error dialog and leaves the
        /// password form open.
        /// </summary>
        protected void ShowError()
        {
            this._messageDialogService.Show(
                       this,
                       MessageDialogType.Error,
                       this._displayStringService.GetString("APP_ADMIN_ERROR_TITLE"),
                       this._displayStringService.GetString("APP_ADMIN_ERROR_MESSAGE"),
                       new List<MessageDialogButton>()
                       {
                           new MessageDialogButton()
                           {
                               Title = _displayStringService.GetString("APP_OK_FUNCTION"),
                           }
                       });
        }

        /// <summary>
        /// Runs the pressed button's action if it has one, then dismisses the dialog passed in.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            button.PressedAction?.Invoke();
            dialogService.Dismiss();
        }
    }
}
