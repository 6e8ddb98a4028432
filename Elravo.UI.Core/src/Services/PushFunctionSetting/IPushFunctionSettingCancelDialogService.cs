namespace Elravo.UI.Core.Services.PushFunctionSetting
{
    /// <summary>
    /// A service for PushFunctionCancelDialog.
    /// 
    /// Pushserver setting cancel dialog service
    /// </summary>
    public interface IPushFunctionSettingCancelDialogService
    {
        /// <summary>
        /// Dismiss dialog.
        /// 
        /// Dialog dismiss method
        /// </summary>
        void Dismiss();

        /// <summary>
        /// Show dialog and return whether user select yes or no.
        /// 
        /// Dialog show method
        /// 
        /// </summary>
        /// <returns>true if user click yes, otherwise false</returns>
        bool Show();
    }
}
