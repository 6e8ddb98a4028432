/*
 * Binds the auto image rotation controls of the advanced scan settings dialog to the rotation
 * fields of the shared current UIScanDisplaySetting. The rotation picker is a fixed four-entry
 * list whose index is stored as the RotateDegree value. The language picker lists the capability's
 * OCR languages that have a display name. The language picker is enabled only when rotation
 * adjustment is on and index 0 is selected. When plastic card or letter/legal mix is active, the
 * part is disabled and ShouldSet reports that mode's fixed value instead of the stored flag.
 */
using System.Text;
using System.Linq;
using System.Collections.ObjectModel;

using RotateDegree = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree;

using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;

using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Pairs an OCR language ID with its display name; the IDisplayNameService is resolved from the
    /// MvvmCross container once, at construction.
    /// </summary>
    public class LanguageDisplayObject
    {
        private IDisplayNameService displayNameService;

        public string LanguageID { get; }
        public string DisplayName
        {
            get
            {
                // The name is not cached, so each read calls the service; the constructor's filter
                // treats a null result as a language to hide.
                return displayNameService.GetOCRLanguage(LanguageID);
            }
        }

        public LanguageDisplayObject(string languageID)
        {
            displayNameService = Mvx.Resolve<IDisplayNameService>();
            LanguageID = languageID;
        }

    }

    /// <summary>
    /// Holds a display string for one rotation choice, built once from a resource key.
    /// </summary>
    public class RotationDisplayObject
    {
        private string displayName;
        public string DisplayName
        {
            get
            {
                return displayName;
            }
        }

        public RotationDisplayObject(string displayName)
        {
            this.displayName = displayName;
        }
    }
    public class AutoImageRotationViewModel : PartsViewModelBase
    {
        /// <summary>
        /// Resolved once in the constructor and used only to build RotationCollection.
        /// </summary>
        private IDisplayStringService displayStringService;
        /// <summary>
        /// The user's explicit language choice; while null, SelectedLanguage derives its value from
        /// the stored language ID.
        /// </summary>
        private LanguageDisplayObject selectedLanguage;

        public AutoImageRotationViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            displayStringService = Mvx.Resolve<IDisplayStringService>();

            // The position of each entry is used directly as the RotateDegree value by
            // SelectedRotationIndex, so the order here must follow that enum's numeric values.
            RotationCollection =
                new RotationDisplayObject[]
                {
                    new RotationDisplayObject(displayStringService.GetString("SCN_DOCUMENT_SIZE_AUTO")),
                    new RotationDisplayObject(displayStringService.GetString("SCN_ROTATE_IMAGE_CLOCKWISE_90")),
                    new RotationDisplayObject(displayStringService.GetString("SCN_ROTATE_IMAGE_CLOCKWISE_180")),
                    new RotationDisplayObject(displayStringService.GetString("SCN_ROTATE_IMAGE_CLOCKWISE_270"))
                };

            // Languages whose display name is null are dropped, so the collection can be shorter
            // than the capability list or empty; for example, three IDs with one unnamed give two
            // entries.
            LanguageCollection = new ObservableCollection<LanguageDisplayObject>(uiScanDisplayCapability.AdjustRotatedAvaliableLanguageList.Select(e =>
            {
                return new LanguageDisplayObject(e);
            }).Where(e =>
            {
                return e.DisplayName != null;
            }));
        }
        public override bool ShouldSet
        {
            get
            {
                // Plastic card is checked before letter/legal mix, and a null ShouldPlasticCard
                // counts as false; in either fixed mode the stored ShouldAdjustRotatedPage is not
                // read.
                if (_currentUIScanDisplaySetting.ShouldPlasticCard ?? false)
                    return UIScanDisplaySetting.GetPlasticCardFixedSetting().AutoImageRotation;
                else if (_currentUIScanDisplaySetting.ShouldLetterLegalMix)
                    return UIScanDisplaySetting.GetLetterLegalMixFixedSetting(_uiScanDisplayCapability).AutoImageRotation;
                else
                    return _currentUIScanDisplaySetting.ShouldAdjustRotatedPage;
            }
            set
            {
                // The comparison is against the stored flag, not against the getter, so in a fixed
                // mode a write can still change the stored value.
                if (_currentUIScanDisplaySetting.ShouldAdjustRotatedPage != value)
                {
                    _currentUIScanDisplaySetting.ShouldAdjustRotatedPage = value;

                    RaisePropertyChanged(() => ShouldSet);
                    // SelectedLanguageIsEnabled depends on ShouldSet, so its binding must be told
                    // to re-read too.
                    RaisePropertyChanged(() => SelectedLanguageIsEnabled);
                }
            }
        }

        public override bool IsEnabled
        {
            get
            {
                // Disabled in exactly the two modes where ShouldSet returns a fixed value.
                if ((_currentUIScanDisplaySetting.ShouldPlasticCard ?? false) || _currentUIScanDisplaySetting.ShouldLetterLegalMix)
                    return false;
                return true;
            }
        }

        public bool SelectedLanguageIsEnabled
        {
            get
            {
                // Only index 0, the automatic entry, uses a language; a manual angle disables the
                // picker.
                return ShouldSet && SelectedRotationIndex == 0;
            }
        }

        public RotationDisplayObject[] RotationCollection { get; private set; }

        public int SelectedRotationIndex
        {
            get
            {
                // For example, a stored degree whose numeric value is 2 selects index 2, the 180
                // degree entry.
                return (int)_currentUIScanDisplaySetting.ManualRotateDegree;
            }
            set
            {
                if (SelectedRotationIndex != value)
                {
                    _currentUIScanDisplaySetting.ManualRotateDegree = (RotateDegree)value;
                    // ManualRotate is true for any manual angle: index 3 gives true, index 0 gives
                    // false.
                    _currentUIScanDisplaySetting.ManualRotate = (value > 0);
                    RaisePropertyChanged(() => SelectedRotationIndex);
                    RaisePropertyChanged(() => SelectedLanguageIsEnabled);
                }
            }
        }

        public ObservableCollection<LanguageDisplayObject> LanguageCollection { get; set; }

        /// <summary>
        /// Resolves in three steps: the explicit choice, then the entry matching the stored ID,
        /// then the first entry. Returns null only when no choice was made and the collection is
        /// empty.
        /// </summary>
        public LanguageDisplayObject SelectedLanguage
        {
            get
            {
                if (selectedLanguage != null)
                    return selectedLanguage;

                var result = LanguageCollection.FirstOrDefault(i => i.LanguageID == _currentUIScanDisplaySetting.ShouldAdjustRotatedPageLanguage);

                if (result != null)
                    return result;

                if (LanguageCollection.Count > 0)
                {
                    // The getter writes the fallback ID back into the setting, so
                    // GetUIScanDisplaySetting reports the language that is on screen.
                    _currentUIScanDisplaySetting.ShouldAdjustRotatedPageLanguage = LanguageCollection[0].LanguageID;
                    return LanguageCollection[0];
                }
                return null;
            }
            set
            {
                if (selectedLanguage != value)
                {
                    selectedLanguage = value;
                    _currentUIScanDisplaySetting.ShouldAdjustRotatedPageLanguage = selectedLanguage.LanguageID;
                    RaisePropertyChanged(() => SelectedLanguage);
                }
            }
        }

        /// <summary>
        /// Copies the four rotation fields into the given setting and returns the same instance.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldAdjustRotatedPage = _currentUIScanDisplaySetting.ShouldAdjustRotatedPage;
            uiScanDisplaySetting.ManualRotateDegree = _currentUIScanDisplaySetting.ManualRotateDegree;
            uiScanDisplaySetting.ManualRotate = _currentUIScanDisplaySetting.ManualRotate;
            uiScanDisplaySetting.ShouldAdjustRotatedPageLanguage = _currentUIScanDisplaySetting.ShouldAdjustRotatedPageLanguage;
            return uiScanDisplaySetting;
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            // The rotation index goes through its setter, so ManualRotate is updated and
            // notifications fire.
            SelectedRotationIndex = (int)newSetting.ManualRotateDegree;
            var result = LanguageCollection.FirstOrDefault(c => c.LanguageID == newSetting.ShouldAdjustRotatedPageLanguage);
            // If no entry matches and the collection is empty, the current language choice is left
            // unchanged.
            if (result != null)
            {
                SelectedLanguage = result;
            }
            else if (LanguageCollection.Count > 0)
            {
                SelectedLanguage = LanguageCollection[0];
            }
            // Set after the language, and before the base reset runs.
            ShouldSet = newSetting.ShouldAdjustRotatedPage;
            base.Reset(newSetting);
        }

        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            // Cancel only closes the dialog.
            if (service != null)
                service.Dismiss();
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // The part now works on the settings object passed in, and RaiseAllPropertiesChanged
            // makes every binding re-read from it.
            _currentUIScanDisplaySetting = newSettings;

            this.RaiseAllPropertiesChanged();

            if (service != null)
                service.Dismiss();
        }
    }
}
