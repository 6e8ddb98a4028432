/*
 * Scan input part for the button-registration screen that holds its own scan parameters and preset
 * type. When the base asks for default UI parameters, it builds the capability objects, settles
 * the preset type, and derives the display setting either from the stored ScanParam or, when none
 * is set, from device defaults, which then become ScanParam. The detail dialog exchanges values
 * through navigationDataStore. ActionSettingCommandExecute writes this part's values there before
 * showing the dialog, and SettingFinished reads the chosen ones back, validates them and refreshes
 * the displayed parameters.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using MvvmCross;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public class ScanActionPartsForButtonRegViewModel : ScanActionPartsViewModel
    {
        /// <summary>
        /// Filled by LoadWorkflow or SettingFinished, or by CreateDefaultUIScanParameters when
        /// still null.
        /// </summary>
        public ScanParam ScanParam { get; set; }
        public ScanParam PhotoScanparam { get; set; }
        public ScanParam DocumentScanParam { get; set; }
        public PresetSettingType PresetSettingType { get; set; }

        /// <param name="deviceContext">thisで利用出来る DeviceContext</param>
        public ScanActionPartsForButtonRegViewModel(DeviceContext deviceContext, WorkflowMode mode) : base(deviceContext, mode)
        {
        }

        /// <summary>
        /// Both branches ask for ScanMode.ButtonRegistration, whatever mode argument the caller
        /// passes.
        /// </summary>
        protected override void CreateDefaultUIScanParameters(ScanMode mode = ScanMode.Workflow)
        {
            UICapability = UIScanCapability.CreateUIScanCapability(DeviceContext.ScanCapability);
            UIDisplayCapability = UIScanDisplayCapability.CreateUIScanDisplayCapability(DeviceContext.ScanCapability, DeviceContext.DeviceInfoCapability, false);
            // An unset preset becomes Color only when the device offers more than one colour-tone
            // default. Otherwise NULL stays and is passed on to the scan setting services.
            if ((this.PresetSettingType == PresetSettingType.NULL) && (DeviceContext.ScanCapability.ColorToneDefaultCount > 1))
            {
                PresetSettingType = PresetSettingType.Color;
            }
            CurrentPresetSettingType = PresetSettingType;

            var settingStoreService = Mvx.IoCProvider.Resolve<ISettingStoreService>();

            UIScanSetting scanSetting;
            // A ScanParam that is already set, from LoadWorkflow or an earlier dialog, is turned
            // back into a UI setting through the saved-setting path, checked against the current
            // capability.
            if (this.ScanParam != null)
            {
                scanSetting =
                    scanSettingManageService.GetUserSavedUIScanSetting(
                        DeviceContext.DeviceInfoCapability,
                        this.ScanParam,
                        UICapability,
                        localizeService,
                        settingStoreService,
                        defaultSettingService,
                        this.PresetSettingType,
                        DeviceContext.ScanCapability,
                        ScanMode.ButtonRegistration);
            }
            else
            {
                scanSetting =
                    scanSettingManageService.GetDefaultUIScanSetting(
                        DeviceContext.DeviceInfoCapability,
                        UICapability,
                        localizeService,
                        defaultSettingService,
                        PresetSettingType,
                        DeviceContext.ScanCapability,
                        ScanMode.ButtonRegistration);

                // Stores the defaults, so a later dialog open or save starts from the values that
                // were displayed.
                ScanParam = scanSetting.GetScanParam(UICapability, this.PresetSettingType);
            }
            CurrentUIDisplaySetting = scanDisplaySettingGenerateService.Generate(scanSetting);
        }

        /// <summary>
        /// Reads the chosen values from navigationDataStore and then dismisses the dialog. The
        /// display is generated from the validator's result for ScanParam against UICapability. The
        /// configured-parameter list is then rebuilt and announced by name so bound views re-read
        /// it.
        /// </summary>
        public override void SettingFinished(IScanDetailSettingDialogService service)
        {
            ScanParam = navigationDataStore.ScanParam;
            DocumentScanParam = navigationDataStore.DocumentScanParam;
            PhotoScanparam = navigationDataStore.PhotoScanparam;
            PresetSettingType = navigationDataStore.PresetSettingType;
            service.Dismiss();

            ScanSettingValidator validator = new ScanSettingValidator();
            var result = validator.Validate(ScanParam, UICapability);
            CurrentUIDisplaySetting = scanDisplaySettingGenerateService.Generate(result);
            CurrentPresetSettingType = PresetSettingType;

            UpdateConfiguredParameterCollection();
            RaisePropertyChanged(nameof(ConfiguredParameterCollection));
        }


        /// <summary>
        /// Opens the detail dialog for this part's device capabilities and mode.
        /// </summary>
        protected override void ActionSettingCommandExecute()
        {
            // Opens the detail dialog with this part's current values, which the dialog reads from
            // navigationDataStore. SettingFinished reads the chosen values back from there.
            navigationDataStore.ScanParam = ScanParam;
            navigationDataStore.PhotoScanparam = PhotoScanparam;
            navigationDataStore.DocumentScanParam = DocumentScanParam;
            navigationDataStore.PresetSettingType = PresetSettingType;
            scanDetailSettingDialogService.Show(this, DeviceContext.DeviceInfoCapability, DeviceContext.ScanCapability, Mode);
        }
    }
}
