/*
 * Extends the set-password screen so a change first checks the current password. The inherited OK
 * behaviour runs only when the typed value matches the password given to the constructor;
 * otherwise an error is shown.
 */
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.RestrictionPassword
{
	public class ChangeViewModel:SetViewModel
    {
        private string _correct_password;
		public ChangeViewModel(IRestrictionPasswordService service, string correct_password) : base(service)
		{
            _correct_password = correct_password; 
		}

		string current_password;
		public string CurrentPassword
		{
			get { return current_password; }
            set
            {
                current_password = value;
                // This goes through the property, so the command is built on first use and its
                // enabled state follows every edit.
                OkCommand.RaiseCanExecuteChanged();
            }
        }

        private ElravoMvxCommand okCommand;
        public override ElravoMvxCommand OkCommand
        {
            get
            {
                return okCommand = okCommand ?? new ElravoMvxCommand(() =>
                {
                    // String == compares ordinally and is case-sensitive, so the entry must match
                    // the stored password character for character.
                    if (this.CurrentPassword == _correct_password)
                    {
                        base.OkCommand.Execute();
                    }
                    else
                    {
                        ShowError();
                    }
                },
                () =>
                {
                    // Enabled only while the current, new and confirmation fields all hold text;
                    // whether they match is checked only when the command runs.
                    return !string.IsNullOrEmpty(this.CurrentPassword) && !string.IsNullOrEmpty(this.NewPassword) && !string.IsNullOrEmpty(this.ConfirmPassword);
                });
            }
        }
    }
}
