namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Button Registration Setting Dialog Service
    /// </summary>
    public interface IButtonRegistrationSettingDialogService
    {
        /// <summary>
        /// Show Button Registration Setting Dialog
        /// </summary>
        /// <param name="context">Device context</param>
        void Show(DeviceContext context);

        /// <summary>
        /// Dismiss Button Registration Setting Dialog
        /// </summary>
        void Dismiss();
    }
}
