/*
 * Pairs an OCR language ID with its display name. The name is not stored: each read asks
 * IDisplayNameService, which is resolved from the Mvx container once, in the constructor.
 */
using MvvmCross.Platform;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.DisplayObjects.OptionSettingDialog
{
    public class OCRLanguageDisplayObject
    {
        private IDisplayNameService displayNameService;

        public string LanguageID { get; }
        public string DisplayName
        {
            get
            {
                return displayNameService.GetOCRLanguage (LanguageID);
            }
        }

        public OCRLanguageDisplayObject (string languageID)
        {
            displayNameService = Mvx.Resolve<IDisplayNameService> ();
            LanguageID = languageID;
        }
    }
}
