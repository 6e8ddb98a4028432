namespace Elravo.UI.Core.Services.PushFunctionSetting
{
    using System;

    /// <summary>
    /// A service for PushFunctionWizard.
    /// 
    /// PushServerWizard
    /// </summary>
    public interface IPushFunctionSettingWizardService
    {
        /// <summary>
        /// Do something to install.
        /// 
        /// Something is to install
        /// </summary>
        /// <param name="context">Device context.</param>
        /// <exception cref="ArgumentNullException"><paramref name="context" /> is <c>null</c></exception>
        void Show(DeviceContext context);

        /// <summary>
        /// Dismiss dialog.
        /// 
        /// Dialog dismiss method
        /// </summary>
        void Dismiss();

        /// <summary>
        /// Show restart dialog if needed.
        /// 
        /// Restart if needed
        /// </summary>
        /// <param name="context">Device context.</param>
        /// <returns>true if shows restart dialog and user restart OS, otherwise false</returns>
        /// <exception cref="ArgumentNullException"><paramref name="context" /> is <c>null</c></exception>
        bool ShowRestartDialogIfNeed(DeviceContext context);

        /// <summary>
        /// Check push function server.
        /// 
        /// Check push function server setting
        /// </summary>
        /// <param name="context">Device context.</param>
        /// <returns>Result of check</returns>
        /// <exception cref="ArgumentNullException"><paramref name="context" /> is <c>null</c></exception>
        PushFunctionService.ServerResult CheckPushFunctionServer(DeviceContext context);
    }
}
