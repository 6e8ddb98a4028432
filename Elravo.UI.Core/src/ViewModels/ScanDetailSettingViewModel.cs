/*
 * Backs the scan detail settings screen. The constructor stores the scan capability, the current
 * setting object and its own object built from the default setting. It then resolves three
 * services from the MvvmCross container and builds three bound display objects, for document size,
 * colour type and duplex, each with the current value preselected.
 * UpdateCurrentUIScanDisplaySetting writes the user's selections back into the current setting
 * object. SetToDefaultUISetting swaps in a fresh object built from the stored default and rebuilds
 * the display objects.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;

using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;


namespace Elravo.UI.Core.ViewModels
{
    public class ScanDetailSettingViewModel : MvxViewModel
    {
        /// <summary>
        /// Only SetToDefaultUISetting replaces this object. UpdateCurrentUIScanDisplaySetting edits
        /// its properties in place, so any caller holding the same reference sees those edits until
        /// a reset swaps it out.
        /// </summary>
        public UIScanDisplaySetting CurrentUIScanDisplaySetting { get; private set; }

        private UIScanDisplayCapability uiScanDisplayCapability;
        private UIScanDisplaySetting defaultUIScanDisplaySetting;

        private IDisplayNameService displayNameService;
        private IDisplayIconService displayIconService;
        private ILocalizeService localizeService;
        
        private SettingDisplayObject documantSizeDisplayObjcect;
        /// <summary>
        /// The setter raises PropertyChanged only when the whole display object is replaced. A
        /// change of selection inside the object does not raise it.
        /// </summary>
        public SettingDisplayObject DocumantSizeDisplayObjcect
        {
            get
            {
                return this.documantSizeDisplayObjcect;
            }
            set
            {
                this.documantSizeDisplayObjcect = value;
                this.RaisePropertyChanged(() => this.DocumantSizeDisplayObjcect);
            }
        }

        public SettingDisplayObject scanColorTypeDisplayObjcect;
        public SettingDisplayObject ScanColorTypeDisplayObjcect
        {
            get
            {
                return this.scanColorTypeDisplayObjcect;
            }
            set
            {
                this.scanColorTypeDisplayObjcect = value;
                this.RaisePropertyChanged(() => this.ScanColorTypeDisplayObjcect);
            }
        }

        public SettingDisplayObject scanDuplexDisplayObjcect;
        public SettingDisplayObject ScanDuplexDisplayObjcect
        {
            get
            {
                return this.scanDuplexDisplayObjcect;
            }
            set
            {
                this.scanDuplexDisplayObjcect = value;
                this.RaisePropertyChanged(() => this.ScanDuplexDisplayObjcect);
            }
        }
        public ScanDetailSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            this.uiScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            // The view model keeps its own object here, and the reset builds yet another from it.
            // The current setting is therefore never the same instance as the stored default.
            this.defaultUIScanDisplaySetting = new UIScanDisplaySetting(defaultUIScanDisplaySetting);

            // Each setter raises PropertyChanged, even for null. The services are not resolved yet
            // at this point.
            DocumantSizeDisplayObjcect = null;
            ScanColorTypeDisplayObjcect = null;
            ScanDuplexDisplayObjcect = null;

            // These must be resolved before InitializeSettingDisplayObject runs, because
            // UpdateSettingDisplayObject calls all three.
            displayIconService = Mvx.Resolve<IDisplayIconService>();
            localizeService = Mvx.Resolve<ILocalizeService>();
            displayNameService = Mvx.Resolve<IDisplayNameService>();

            InitializeSettingDisplayObject();
        }

        private void InitializeSettingDisplayObject()
        {
            this.UpdateSettingDisplayObject();
        }

        private void UpdateSettingDisplayObject()
        {
            // A new manage service is created on each call. Every display object therefore gets an
            // option collection rebuilt from the stored capability.
            ScanSettingObjectManageService scanSettingObjectManageService = new ScanSettingObjectManageService(uiScanDisplayCapability, displayNameService, displayIconService, localizeService);
                
            // Each display object takes the localized setting name, the options allowed by the
            // capability and the current value as its initial selection.
            DocumantSizeDisplayObjcect = new SettingDisplayObject(displayNameService.Get(SettingType.ScanDocumentSize),
                scanSettingObjectManageService.GetScanDocumentSizeParameterDisplayObjectCollection(),
                this.CurrentUIScanDisplaySetting.UIDocumentSize,
                true,
                null);
            
            ScanColorTypeDisplayObjcect = new SettingDisplayObject(displayNameService.Get(SettingType.ScanColorType),
                scanSettingObjectManageService.GetScanColorTypeParameterDisplayObjectCollection(),
                this.CurrentUIScanDisplaySetting.ScanColorType,
                true,
                null);

            ScanDuplexDisplayObjcect = new SettingDisplayObject(displayNameService.Get(SettingType.ScanDuplex),
                scanSettingObjectManageService.GetScanDuplexParameterDisplayObjectCollection(),
                this.CurrentUIScanDisplaySetting.Duplex,
                true,
                null);
        }

        /// <summary>
        /// This depends on the display objects built in the constructor. A setting with no
        /// selection (null) keeps its previous value. Each selected Parameter is cast to the
        /// matching setting type before it is assigned.
        /// </summary>
        public void UpdateCurrentUIScanDisplaySetting()
        {
            if (documantSizeDisplayObjcect.SelectedParameterObject != null)
            {
                this.CurrentUIScanDisplaySetting.UIDocumentSize = (UIDocumentSize)documantSizeDisplayObjcect.SelectedParameterObject.Parameter;
            }

            if (scanColorTypeDisplayObjcect.SelectedParameterObject != null)
            {
                this.CurrentUIScanDisplaySetting.ScanColorType = (ScanColorType)scanColorTypeDisplayObjcect.SelectedParameterObject.Parameter;
            }

            if (scanDuplexDisplayObjcect.SelectedParameterObject != null)
            {
                this.CurrentUIScanDisplaySetting.Duplex = (Duplex)scanDuplexDisplayObjcect.SelectedParameterObject.Parameter;
            }
        }
        
        /// <summary>
        /// Selections not yet written back by UpdateCurrentUIScanDisplaySetting are discarded.
        /// Rebuilding the display objects makes the view show the default values.
        /// </summary>
        public void SetToDefaultUISetting()
        {
            this.CurrentUIScanDisplaySetting = new UIScanDisplaySetting(defaultUIScanDisplaySetting);
            UpdateSettingDisplayObject();
        }
    }
}
