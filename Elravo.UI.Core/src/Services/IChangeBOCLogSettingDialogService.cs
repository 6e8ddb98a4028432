namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Change BOC LOG Setting Dialog Service
    /// </summary>
    public interface IChangeBOCLogSettingDialogService
    {
        /// <summary>
        /// Show Change BOC LOG Setting Dialog
        /// </summary>
        /// <param name="privacyPolicyUrl">The Privacy policy url.</param>
        /// <param name="bocLogSettingOnOffMessage">The BOC LOG Setting OnOff message.</param>
        /// <param name="displayMessageAndPrivacyPolicy">is display message and privacy policy</param>
        void Show(string privacyPolicyUrl, string bocLogSettingOnOffMessage, bool displayMessageAndPrivacyPolicy);

        /// <summary>
        /// Dismiss Change BOC LOG Setting Dialog
        /// </summary>
        void Dismiss();

        /// <summary>
        /// Get Yes Button Pressed flag.
        /// </summary>
        /// <returns>Yes Button Pressed flag</returns>
        bool GetYesButtonPressed();
    }
}
