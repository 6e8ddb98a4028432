namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// BOC BOL union link dialog service interface
    /// </summary>
    public interface IBocBolLinkDialogService
    {
        /// <summary>
        /// Show BOC BOL union link dialog
        /// </summary>
        /// <param name="context">The device context instance.</param>
        /// <param name="setupService">The setup service instance.</param>
        void Show(DeviceContext context, IServiceSetupBase setupService);

        /// <summary>
        /// Close BOC BOL union link dialog
        /// </summary>
        void Dismiss();

        /// <summary>
        /// active BOC BOL union link dialog
        /// </summary>
        void Active();
    }
}
