namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Interface for device password confirm
    /// </summary>
    public interface IDevicePasswordConfirmService
    {
        /// <summary>
        /// Handler on Ok clicked.
        /// </summary>
        /// <param name="password">The password.</param>
        void OnOK(string password);
        
        /// <summary>
        /// Handler on cancel clicked.
        /// </summary>
        void OnCancel();
    }
}
