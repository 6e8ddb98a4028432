/*
 * Exposes SeparationDetailSettingViewModel as an advanced scan settings tab. The constructor hands
 * it all the capability, setting and callback inputs, and reading, resetting and updating the
 * setting are passed through to it.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.ValueObjects;
using System;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    public class SeparationSettingViewModel : AdvancedScanSettingViewModelBase
    {
        public SeparationDetailSettingViewModel SeparationDetailSettingViewModel { get; private set; }

        /// <summary>
        /// Stores the capability and both settings on the base, then gives the same objects and
        /// jumpToMetadataTabAction to the detail view model.
        /// </summary>
        public SeparationSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting, 
            UIScanDisplaySetting defaultUIScanDisplaySetting,
            DeviceInfoCapability deviceInfoCapability,
            Action jumpToMetadataTabAction)
        {
            CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
            SeparationDetailSettingViewModel = new SeparationDetailSettingViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting, deviceInfoCapability, jumpToMetadataTabAction);
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            var temporaryUIScanDisplaySetting = uiScanDisplaySetting;

            // The result comes entirely from the detail view model; this tab applies nothing of
            // its own.
            temporaryUIScanDisplaySetting = SeparationDetailSettingViewModel.GetUIScanDisplaySetting(temporaryUIScanDisplaySetting);

            return temporaryUIScanDisplaySetting;
        }

        public override void Notify()
        {
            // The message carries this tab instance itself rather than a copy of its setting.
            var updatedSettingMessage = new UpdateAdvancedScanSettingViewModelMessage(this);
            PublishMessage(updatedSettingMessage);
        }

        /// <summary>
        /// CurrentlySelected is not used; only newSetting is passed on.
        /// </summary>
        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            SeparationDetailSettingViewModel.Reset(newSetting);
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            SeparationDetailSettingViewModel.Update(validity, newSetting);
        }
    }
}
