/*
 * Drives one on/off switch for special scanning, in carrier sheet or plastic card mode, backed by
 * the current scan setting held by PartsViewModelBase. CurrentMode works out which mode the switch
 * applies to from the device capabilities and from which nullable flag is set, and ShouldSet reads
 * or writes that mode's flag. Both setters null the other mode's flag. When letter/legal mix is
 * on, the switch shows a fixed setting and is disabled. An option dialog edits a copy of the
 * setting, and SettingFinished adopts the result and refreshes every binding.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
	public class SpecialScanModeViewModel : PartsViewModelBase
	{
		public enum SpecialScanMode
		{
		    CarrierSheet,
		    PlasticCard,
		}

		private IDeviceTableService deviceTableService;
		private DeviceInfoCapability deviceInfoCapability;

        /// <summary>
        /// With letter/legal mix on, the value comes from the fixed mix setting, not the user's
        /// flags. Otherwise a null flag counts as false. The setter writes to the current mode's
        /// flag only; in PlasticCard mode, setting true leaves ShouldCarrieSheet null and
        /// ShouldPlasticCard true.
        /// </summary>
        public override bool ShouldSet
		{
		    get
		    {
		        if (_currentUIScanDisplaySetting.ShouldLetterLegalMix)
		        {
                    return UIScanDisplaySetting.GetLetterLegalMixFixedSetting(_uiScanDisplayCapability).CarrieSheet ||
                           UIScanDisplaySetting.GetLetterLegalMixFixedSetting(_uiScanDisplayCapability).PlasticCard;
		        }

		        return _currentUIScanDisplaySetting.ShouldCarrieSheet.GetValueOrDefault() ||
		               _currentUIScanDisplaySetting.ShouldPlasticCard.GetValueOrDefault();
		    }
		    set
		    {
		        switch (CurrentMode)
		        {
                    case SpecialScanMode.CarrierSheet:
                        _currentUIScanDisplaySetting.ShouldCarrieSheet = value;
                        _currentUIScanDisplaySetting.ShouldPlasticCard = null;
                        break;

		            case SpecialScanMode.PlasticCard:
                        _currentUIScanDisplaySetting.ShouldCarrieSheet = null;
                        _currentUIScanDisplaySetting.ShouldPlasticCard = value;
                        break;
		        }

                Notify();
                RaisePropertyChanged(() => ShouldSet);
           }
		}

        /// <summary>
        /// Disabled under letter/legal mix because ShouldSet then reads the fixed setting, so
        /// writes would not show.
        /// </summary>
        public override bool IsEnabled
		{
		    get
		    {
		        if (_currentUIScanDisplaySetting.ShouldLetterLegalMix)
		        {
		            return false;
		        }

		        return true;
		    }
		}

		/// <summary>
		/// Needs the capability and also no disabling entry in the device table for this model
		/// name.
		/// </summary>
		public bool CanCarrierSheetMode
		{
			get
			{
				return _uiScanDisplayCapability.CanCarrieSheet &&
				       !deviceTableService.ShouldDisableCarrieSheetMode(deviceInfoCapability.ModelName);
			}
		}

		public bool CanPlasticCardMode
		{
			get
			{
				return _uiScanDisplayCapability.CanADFPlasticCard || _uiScanDisplayCapability.CanCardSlotPlasticCard ||
				       _uiScanDisplayCapability.CanADF600DPIPlasticCard;
			}
		}

		/// <summary>
		/// Unlike CanPlasticCardMode, the 600 DPI ADF capability alone does not show the button.
		/// </summary>
		public bool CardPlasticCardSettingButtonVisibility
		{
			get
			{
				return _uiScanDisplayCapability.CanCardSlotPlasticCard || _uiScanDisplayCapability.CanADFPlasticCard;
			}
		}

        public bool CanMultiFeedDetection
        {
            get
            {
                return _uiScanDisplayCapability.CanMultiFeedDetection;
            }
        }

        public bool CanCompletion1To2
        {
            get
            {
                return _uiScanDisplayCapability.CanCompletion1To2;
            }
        }

		/// <summary>
		/// When one mode is unavailable, the other wins. When neither is available, CarrierSheet is
		/// the fallback. When both are available, PlasticCard is chosen whenever ShouldPlasticCard
		/// is non-null, even if it is false.
		/// </summary>
		public SpecialScanMode CurrentMode
		{
			get
			{
			    if (!CanCarrierSheetMode && !CanPlasticCardMode)
			    {
			        return SpecialScanMode.CarrierSheet;
			    }

			    if (!CanCarrierSheetMode)
			    {
			        return SpecialScanMode.PlasticCard;
			    }

			    if (!CanPlasticCardMode)
			    {
			        return SpecialScanMode.CarrierSheet;
			    }

			    if (_currentUIScanDisplaySetting.ShouldPlasticCard != null)
			    {
                    return SpecialScanMode.PlasticCard;
			    }

			    return SpecialScanMode.CarrierSheet;
			}
			set
			{
                // Captured before the flags are rewritten, so the switch keeps its on/off state
                // across the mode change. For example, carrier sheet on, then switching to
                // PlasticCard gives ShouldPlasticCard true.
                var shouldSet = ShouldSet;
                switch (value)
                {
                    case SpecialScanMode.CarrierSheet:
                        _currentUIScanDisplaySetting.ShouldCarrieSheet = shouldSet;
                        _currentUIScanDisplaySetting.ShouldPlasticCard = null;
                        break;

                    case SpecialScanMode.PlasticCard:
                        _currentUIScanDisplaySetting.ShouldCarrieSheet = null;
                        _currentUIScanDisplaySetting.ShouldPlasticCard = shouldSet;
                        break;
                }

				Notify();
				RaisePropertyChanged(() => CurrentMode);
			}
		}

		public string PlasticCardFixedSetting
		{
		    get
		    {
		        // Resolved on every read rather than stored like the device table service.
		        var displayNameService = Mvx.Resolve<IDisplayNameService>();

		        // Card slot or ADF plastic card capability selects the card slot text, which also
		        // depends on multi-feed detection. The 600 DPI-only case falls to the ADF text.
		        if (CardPlasticCardSettingButtonVisibility)
		        {
		            return displayNameService.GetCardSlotPlasticCardFixedSetting(
		                CanMultiFeedDetection,
                        CanCompletion1To2);
		        }
		        else
		        {
		            return displayNameService.GetADFPlasticCardFixedSetting(
                        CanCompletion1To2);
		        }
		    }
		}

		public SpecialScanModeViewModel(
			UIScanDisplayCapability uiScanDisplayCapability,
			UIScanDisplaySetting currentUIScanDisplaySetting, 
			UIScanDisplaySetting defaultUIScanDisplaySetting,
			DeviceInfoCapability deviceInfo)
			: base(
				uiScanDisplayCapability,
				currentUIScanDisplaySetting, 
				defaultUIScanDisplaySetting)
		{
			deviceInfoCapability = deviceInfo;
			deviceTableService = Mvx.Resolve<IDeviceTableService>();
		}

        /// <summary>
        /// Copies only the carrier sheet and plastic card fields into the caller's instance and
        /// returns that same instance.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldCarrieSheet = _currentUIScanDisplaySetting.ShouldCarrieSheet;
            uiScanDisplaySetting.ShouldPlasticCard = _currentUIScanDisplaySetting.ShouldPlasticCard;
            uiScanDisplaySetting.PlasticCardScan2in1Method = _currentUIScanDisplaySetting.PlasticCardScan2in1Method;
            uiScanDisplaySetting.PlasticCardInvertBack = _currentUIScanDisplaySetting.PlasticCardInvertBack;
            uiScanDisplaySetting.PlasticCardModeRotateDegree = _currentUIScanDisplaySetting.PlasticCardModeRotateDegree;

            return uiScanDisplaySetting; 
        }

		protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
		{
		    // The dialog gets a copy, so its edits reach the current setting only through
		    // SettingFinished.
		    return new CardSlotPlasticCardSettingViewModel(
		        _uiScanDisplayCapability,
		        new UIScanDisplaySetting(_currentUIScanDisplaySetting),
		        _defaultUIScanDisplaySetting,
		        deviceInfoCapability);
		}

        public override void SettingFinished(
            IAdvancedScanOptionSettingDialogService service,
            UIScanDisplaySetting newSettings)
        {
            // Replaces the reference outright. Every derived property reads it, hence the full
            // refresh.
            _currentUIScanDisplaySetting = newSettings;
            RaiseAllPropertiesChanged();
            service?.Dismiss();
        }

        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            service?.Dismiss();
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Validity and message are both taken from the CarrierSheet entry: Item1 the flag,
            // Item2 the message.
            IsValid = validity.CarrierSheet.Item1;
            ErrorMessage = validity.CarrierSheet.Item2;
            base.Update(validity, newSetting);
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            base.Reset(newSetting);
            // CurrentMode is derived from the reset flags, so its change is raised after the base
            // reset.
            RaisePropertyChanged(() => CurrentMode);
        }
	}
}
