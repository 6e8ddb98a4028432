namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// This class is used to format the uri of the page providing firmware update instruction.
    /// </summary>
    class FirmwareUpdatePageURLService
    {
        /// <summary>
        /// The url format.
        /// </summary>
        private const string UrlFormat = "http://update.devicemaker.example/device/redirect.aspx?{0}";
        /// <summary>
        /// The parameter format.
        /// </summary>
        private const string ParameterFormat = "redirecttype={0}&country={1}&lang={2}&device={3}&alias={4}";

        /// <summary>
        /// The redirect type. Determined by SD-Card requirement.
        /// </summary>
        private const string RedirectType = "6";

        /// <summary>
        /// The alias. Value is determined by the vendor website.
        /// </summary>
        private const string Alias = "YOUR_ALIAS";

        /// <summary>
        /// The model name without company name. Format sample: BRD001_DCP-J1050DW.
        /// </summary>
        private readonly string _modelNameWithoutCompanyName;

        /// <summary>
        /// The localize service.
        /// </summary>
        private readonly ILocalizeService _localizeService;

        /// <summary>
        /// The url
        /// </summary>
        public string Url
        {
            get
            {
                // Placeholders in order: redirect type, region, language, model name, alias. The
                // region and language are read each time Url is read, so they follow the current
                // locale.
                string parameter = string.Format(
                    ParameterFormat,
                    RedirectType,
                    _localizeService.GetCurrentRegion(),
                    _localizeService.GetCurrentLanguage(),
                    _modelNameWithoutCompanyName,
                    Alias);

                // Only the query part is escaped before it goes into the fixed base URL. The
                // tracking info is added afterwards, to the complete URL.
                string url = string.Format(UrlFormat, System.Uri.EscapeUriString(parameter));
                return WebTrackingURLService.AddWebTrackingInfo(
                    url,
                    WebTrackingURLService.Prod2Key,
                    WebTrackingURLService.SerialKey,
                    ApplicationService.Instance.CurrentDevice);
            }
        }

        /// <summary>
        /// The model name is sent as the device parameter exactly as given, in the
        /// BRD001_DCP-J1050DW form.
        /// </summary>
        public FirmwareUpdatePageURLService(ILocalizeService localizeService, string modelNameWithoutCompanyName)
        {
            _localizeService = localizeService;
            _modelNameWithoutCompanyName = modelNameWithoutCompanyName;
        }

    }
}
