/*
 * Edits the OCR language for text output. It reads and writes the first entry of the setting
 * container's OCR language list and offers the languages the image converter reports as supported.
 */
using Elravo.UI.Core.DisplayObjects.OptionSettingDialog;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using System.Collections.ObjectModel;
using System.Linq;

namespace Elravo.UI.Core.ViewModels.OptionSettingDialog
{
    public class TextOptionSettingViewModel : OptionSettingViewModelBase
    {
        public ObservableCollection<OCRLanguageDisplayObject> OCRLanguageCollection { get; }
        public OCRLanguageDisplayObject SelectedOCRLanguage
        {
            get
            {
                // Returns null when no language is stored, or when none of the supported languages
                // matches the stored ID compared without regard to case.
                if (settingContainer.FileConvertOption.OCRLanguagesCount > 0)
                {
                    return OCRLanguageCollection
                        .FirstOrDefault(e => string.Equals(e.LanguageID, settingContainer.FileConvertOption.OCRLanguagesList[0], System.StringComparison.OrdinalIgnoreCase));
                }
                return null;
            }
            set
            {
                // A null value is ignored. The stored ID is compared with case, so a difference
                // only in case still triggers an update.
                if (value != null)
                {
                    if (settingContainer.FileConvertOption.OCRLanguagesCount == 0 || settingContainer.FileConvertOption.OCRLanguagesList[0] != value.LanguageID)
                    {
                        settingContainer.UpdateFileConvertOptionOCRLanguage(value.LanguageID);
                        RaisePropertyChanged(() => SelectedOCRLanguage);
                    }
                }
            }
        }

        public TextOptionSettingViewModel(FileActionSettingContainer settingContainer, ScanMode scanMode = ScanMode.Normal) : base(settingContainer, scanMode)
        {

            OCRLanguageCollection = new ObservableCollection<OCRLanguageDisplayObject>(
               settingContainer.ImageConverterCapability.supportedOCRLanguages.Select(e => new OCRLanguageDisplayObject(e)));
        }

        public override ValidateResult ValidateSetting()
        {
            // Text options have nothing to validate, so the result is always success.
            return new ValidateResult(true, OptionSettingErrorType.Success);
        }
    }
}
