// Written for the dialog services beside it: what each front end gives them to show a view model's dialog (033's
// DialogWindowHost, 006's ViewModelDialogHost).
namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows a view model's dialog modally, returning once it is closed with the result Close was given, and closes it.
    /// Registered as a type: each dialog service holds its own (static), so that a Dismiss through any resolved instance
    /// closes the open dialog.
    /// </summary>
    public interface IViewModelDialogHost
    {
        bool? ShowDialog(object viewModel, bool showInWindowCenter = true);

        void Close(bool? dialogResult = null);
    }
}
