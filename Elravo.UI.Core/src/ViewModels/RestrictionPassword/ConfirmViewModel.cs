/*
 * Asks for a password. When the entry equals the stored one, it closes through the
 * restriction-password service with a true result; a wrong entry opens an error dialog whose
 * single OK button only closes it. Both services are resolved from the MvvmCross container as each
 * instance is constructed, and the view model itself receives the dialog's button callback.
 */
using MvvmCross.Platform;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.Services;
using static Elravo.UI.Core.Services.IMessageDialogListener;

namespace Elravo.UI.Core.ViewModels.RestrictionPassword
{
    public class ConfirmViewModel:IMessageDialogListener
    {
        IRestrictionPasswordService _service;
        string _correct_password;
        private readonly IMessageDialogService _messageDialogService = Mvx.Resolve<IMessageDialogService>();
        private readonly IDisplayStringService _displayStringService = Mvx.Resolve<IDisplayStringService>();

        public ConfirmViewModel(IRestrictionPasswordService service,string correct_password)
        {
            _service = service;
            _correct_password = correct_password;
        }

        string password;
        public string Password
		{
			get { return password; }
            set { 
                password = value;
                // This is null-conditional: until OkCommand has been read there is no command to
                // notify, so nothing is raised.
                okCommand?.RaiseCanExecuteChanged();
            }
        }

        private ElravoMvxCommand okCommand;
        public ElravoMvxCommand OkCommand
        {
            get
            {
                return okCommand = okCommand ?? new ElravoMvxCommand(()=> {
                    if (this.Password == _correct_password)
                    {
                        _service.Dismiss(true);
                    }
                    else
                    {
                        _messageDialogService.Show(this,
                                MessageDialogType.Accent,
                                _displayStringService.GetString("APP_ADMIN_ERROR_TITLE"),
                                 _displayStringService.GetString("APP_ADMIN_ERROR_MESSAGE"),
                            new System.Collections.Generic.List<MessageDialogButton> {
                            new MessageDialogButton() { Title=_displayStringService.GetString("APP_OK_FUNCTION") }});

                    }
                },
                () =>
                {
                    // Only emptiness is checked here; the comparison with the stored password
                    // happens when the command runs.
                    return !string.IsNullOrEmpty(this.Password);
                }
        );
            }
        }

		/// <summary>
		/// The button's own action, if it has one, runs before the dialog closes. The error
		/// dialog's OK button sets no action, so pressing it just dismisses.
		/// </summary>
		public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
		{
            if (button.PressedAction != null)
            {
                button.PressedAction();
            }
            dialogService.Dismiss();
		}
    }
}
