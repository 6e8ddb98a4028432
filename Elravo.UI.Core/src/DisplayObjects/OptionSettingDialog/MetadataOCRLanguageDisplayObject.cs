/*
 * Wraps an OCR language ID for display, building its label from two display-name service lookups.
 */
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.UI.Core.DisplayObjects.OptionSettingDialog
{
    public class MetadataOCRLanguageDisplayObject
    {
        private IDisplayNameService displayNameService;

        public string LanguageID { get; }
        public string DisplayName
        {
            // Recomputed on every read, so it reflects the service's current output, formatted as
            // "name (translated name)".
            get { return displayNameService.GetOCRLanguage(LanguageID) + " (" + displayNameService.GetTranslatedOCRLanguage(LanguageID) + ")"; }
        }

        public MetadataOCRLanguageDisplayObject(string languageID)
        {
            displayNameService = Mvx.Resolve<IDisplayNameService>();

            LanguageID = languageID;
        }
    }
}
