namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Can continue message dialog listener interface
    /// </summary>
    public interface ICanContinueMessageDialogListener
    {
        /// <summary>
        /// Can continue message dialog button selected
        /// </summary>
        /// <param name="dialogService">The dialog service instance.</param>
        /// <param name="button">The button select.</param>
        void CanContinueMessageDialogButtonSelected(ICanContinueMessageDialogViewService dialogService, MessageDialogButton button);
    }
}
