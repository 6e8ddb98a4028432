namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Button Registration Guidance Dialog Service
    /// </summary>
    public interface IButtonRegistrationGuidanceDialogService
    {
        /// <summary>
        /// Show Button Registration Guidance Dialog
        /// </summary>
        /// <param name="context">Device context</param>
        void Show(DeviceContext context);

        /// <summary>
        /// Dismiss Button Registration Guidance Dialog
        /// </summary>
        void Dismiss();
    }
}
