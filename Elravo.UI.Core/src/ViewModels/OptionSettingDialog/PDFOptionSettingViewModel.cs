/*
 * Edits PDF save options by reading and writing the setting container directly: compression,
 * searchable PDF with its OCR language, high compression, password and page splitting. Most
 * setters compare the new value with the stored one, call the container's update method and raise
 * a change only when they differ. The password confirmation is the only value kept in this view
 * model; it is seeded from the stored password at construction. ValidateSetting checks the
 * password first and the split counts only after that passes.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.DisplayObjects.OptionSettingDialog;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using System.Collections.ObjectModel;
using System.Linq;

namespace Elravo.UI.Core.ViewModels.OptionSettingDialog
{
    public class PDFOptionSettingViewModel : OptionSettingViewModelBase
    {
        private string passwordConfirmValue;

        public int UpperLimit { get { return 100; } }
        public int LowerLimit { get { return 40; } }
        public int Change { get { return 15; } }

        /// <summary>
        /// Value is the inverse of the stored compression level against UpperLimit. A level of 40
        /// reads as 60, and setting Value to 70 stores 30.
        /// </summary>
        public int Value
        {
            get
            {
                return UpperLimit - settingContainer.FileSaveSetting.CompressionLevel;
            }
            set
            {
                var v = UpperLimit - value;

                if (settingContainer.FileSaveSetting.CompressionLevel != v)
                {
                    settingContainer.UpdateFileSaveSettingCompressionLevel(v);
                    RaisePropertyChanged(() => Value);
                }
            }
        }

        public bool IsSearchableSelected
        {
            get { return settingContainer.FileConvertOption.IsSearchable; }
            set
            {
                if (settingContainer.FileConvertOption.IsSearchable != value)
                {
                    settingContainer.UpdateFileConvertOptionIsSearchable(value);
                    RaisePropertyChanged(() => IsSearchableSelected);
                }
            }
        }

        public bool ShowSearchablePDF
        {
            get
            {
                // When an IDisableOCRFunction is registered, it alone decides visibility, using
                // the current device's model name. Otherwise the option follows the converter's
                // auto-rotate capability.
                if (MvvmCross.Platform.Mvx.CanResolve<IDisableOCRFunction>())
                {
                    return !MvvmCross.Platform.Mvx.Resolve<IDisableOCRFunction>().IsOCRFunctionDisabled(ApplicationService.Instance.CurrentDevice.ModelName);
                }

                return settingContainer.ImageConverterCapability.IsAutoRotateSupported;
            }
        }

        public ObservableCollection<OCRLanguageDisplayObject> OCRLanguageCollection { get; }
        public OCRLanguageDisplayObject SelectedOCRLanguage
        {
            // Only the first entry of the OCR language list is shown, matched without regard to
            // case. The result is null when the list is empty or no supported language matches.
            get
            {
                if (settingContainer.FileConvertOption.OCRLanguagesCount > 0)
                {
                    return OCRLanguageCollection
                        .FirstOrDefault(e => string.Equals(e.LanguageID, settingContainer.FileConvertOption.OCRLanguagesList[0], System.StringComparison.OrdinalIgnoreCase));
                }
                return null;
            }
            set
            {
                // A null selection is ignored. The comparison here is case-sensitive, so an ID
                // that differs from the stored one only in case is written again.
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

        public bool IsHighCompressionSelected
        {
            get { return settingContainer.UseHighCompressionModeForPdf; }
            set
            {
                if (settingContainer.UseHighCompressionModeForPdf != value)
                {
                    // This flag is set on the container directly rather than through an update
                    // method.
                    settingContainer.UseHighCompressionModeForPdf = value;
                    RaisePropertyChanged(() => IsHighCompressionSelected);
                }
            }
        }

        public bool IsPasswordSelected
        {
            get { return settingContainer.FileSaveSetting.IsPassword; }
            set
            {
                if (settingContainer.FileSaveSetting.IsPassword != value)
                {
                    settingContainer.UpdateFileSaveSettingIsPassword(value);
                    RaisePropertyChanged(() => IsPasswordSelected);
                }
            }
        }

        public string PasswordValue
        {
            get { return settingContainer.FileSaveSetting.Password; }
            set
            {
                if (settingContainer.FileSaveSetting.Password != value)
                {
                    settingContainer.UpdateFileSaveSettingPassword(value);
                    RaisePropertyChanged(() => PasswordValue);
                }
            }
        }

        /// <summary>
        /// This value is held only in this view model; the container never receives it.
        /// </summary>
        public string PasswordConfirmValue
        {
            get { return passwordConfirmValue; }
            set
            {
                if (passwordConfirmValue != value)
                {
                    passwordConfirmValue = value;
                    RaisePropertyChanged(() => PasswordConfirmValue);
                }
            }
        }

        public bool IsEnabledSplitOption
        {
            get
            {
                return !NavigationDataStore.GetInstance().ShouldDeleteSplitOption;
            }
        }

        /// <summary>
        /// While the navigation store marks the split option for deletion, the split controls are
        /// disabled and this property reads false. Its setter also ignores writes during that time,
        /// so the stored flag keeps its value.
        /// </summary>
        public bool IsPageSplit
        {
            get
            {
                if (NavigationDataStore.GetInstance().ShouldDeleteSplitOption)
                {
                    return false;
                }
                return settingContainer.FileSaveSetting.SplitOption.Enabled;
            }
            set
            {
                if (NavigationDataStore.GetInstance().ShouldDeleteSplitOption)
                {
                    return;
                }

                if (settingContainer.FileSaveSetting.SplitOption.Enabled != value)
                {
                    settingContainer.UpdateFileSaveSettingSplitEnabled(value);
                    RaisePropertyChanged(() => IsPageSplit);
                }
            }
        }

        public Common.Descriptor.Element.FileSaveSplit.Types.SplitType SplitType
        {
            get { return settingContainer.FileSaveSetting.SplitOption.Type; }
            // Unlike the other setters, this one updates the container and notifies on every
            // assignment, even when the value is the same.
            set
            {
                settingContainer.UpdateFileSaveSettingSplitType(value);
                RaisePropertyChanged(() => SplitType);
            }
        }

        public int PagesCount
        {
            get { return settingContainer.FileSaveSetting.SplitOption.PagesCount; }
            set
            {
                if (settingContainer.FileSaveSetting.SplitOption.PagesCount != value)
                {
                    settingContainer.UpdateFileSaveSettingCustomPagesCount(value);
                    RaisePropertyChanged(() => PagesCount);
                }
            }
        }

        public int DocumentsCount
        {
            get { return settingContainer.FileSaveSetting.SplitOption.DocumentsCount; }
            set
            {
                if (settingContainer.FileSaveSetting.SplitOption.DocumentsCount != value)
                {
                    settingContainer.UpdateFileSaveSettingCustomDocumentsCount(value);
                    RaisePropertyChanged(() => DocumentsCount);
                }
            }
        }


        public PDFOptionSettingViewModel(FileActionSettingContainer settingContainer, ScanMode scanMode = ScanMode.Normal) : base(settingContainer, scanMode)
        {
            // The OCR choices come from the capability on the container passed in, with one
            // display object for each supported language.
            OCRLanguageCollection = new ObservableCollection<OCRLanguageDisplayObject>(
               settingContainer.ImageConverterCapability.supportedOCRLanguages.Select(e => new OCRLanguageDisplayObject(e)));

            // Seeding the confirmation with the stored password lets an existing password pass the
            // match check without being typed again.
            passwordConfirmValue = PasswordValue;

            // For two-in-one scans, the split type is forced to Pages_CustomCount each time the
            // view model is created.
            if (IsTwoInOneScan)
            {
                SplitType = Common.Descriptor.Element.FileSaveSplit.Types.SplitType.Pages_CustomCount;
            }
        }

        public override ValidateResult ValidateSetting()
        {
            // With password protection off, a mismatch between the two fields is cleared to empty
            // strings, so the check below sees matching values.
            if (!IsPasswordSelected && PasswordValue != PasswordConfirmValue)
            {
                PasswordValue = string.Empty;
                PasswordConfirmValue = string.Empty;
            }

            // A password error is returned before the split counts are checked.
            var pwValidateResult = ValidatePassword(IsPasswordSelected, PasswordValue, PasswordConfirmValue);

            if (!pwValidateResult.IsValid)
            {
                return pwValidateResult;
            }
            else
            {
                return ValidatePages_DocumentsCount();
            }
        }
    }
}
