namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// EWS Guidance Dialog Service
    /// </summary>
    public interface IEWSGuidanceDialogService
    {
        /// <summary>
        /// Show EWS Guidance Dialog
        /// </summary>
        /// <param name="context">Device context</param>
        void Show(DeviceContext context);

        /// <summary>
        /// Dismiss EWS Guidance Dialog
        /// </summary>
        void Dismiss();
    }
}
