namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Dialog native Service Interface
    /// </summary>
    public interface IConfirmNonSeparationModeDialogListener
    {
        /// <summary>
        /// handle at JSC copy Scan Cancel selected
        /// </summary>
        void ScanCancelSelected();

        /// <summary>
        /// handle at JSC copy Scan selected
        /// </summary>
        void ScanSelected();
    }
}
