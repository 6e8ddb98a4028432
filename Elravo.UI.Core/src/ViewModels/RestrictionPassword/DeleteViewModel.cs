/*
 * Reuses ConfirmViewModel unchanged under its own type: it adds no members, and both constructor
 * arguments pass straight through.
 */
using Elravo.UI.Core.ViewModels.RestrictionPassword;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels.RestrictionPassword
{
	public class DeleteViewModel: ConfirmViewModel
	{
		public DeleteViewModel(IRestrictionPasswordService service,string correct_password):base(service, correct_password)
		{
		}
	}
}
