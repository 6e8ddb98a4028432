namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Dialog native Service Interface
    /// </summary>
    public interface IConfirmNonSeparationModeDialogService
    {
        /// <summary>
        /// Show confirm dialog for scan at non separate/group copy feature
        /// </summary>
        /// <param name="listener">dialog listener</param>
        void Show(IConfirmNonSeparationModeDialogListener listener);

        /// <summary>
        /// Close confirm dialog for scan at non separate/group copy feature
        /// </summary>
        void Dismiss();
    }
}
