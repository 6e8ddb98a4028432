namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Provides the Privacy Policy URL.
    /// </summary>
    public static class PrivacyPolicyURLService
    {
        /// <summary>
        /// Privacy Policy URL.
        /// </summary>
        public static string Url { get; }
            = "https://policy.example/be/device-research/privacy/html/index.html";
    }
}
