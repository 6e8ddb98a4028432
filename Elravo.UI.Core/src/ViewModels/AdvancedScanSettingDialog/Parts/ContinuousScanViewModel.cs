/*
 * Backs the continuous-scan row of the advanced scan settings dialog. ShouldSet reads and writes
 * ShouldContinuousScan on the current setting held by the base class, and the Option button
 * follows that flag. The option dialog works on its own setting object, built from the current
 * one. SettingFinished swaps that object in, while SettingCanceled only dismisses the dialog.
 * GetUIScanDisplaySetting writes the continuous-scan fields onto a caller's setting, and Update
 * takes its validity from the AutoContinuousScanning entry.
 */
using System.Linq.Expressions;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    #region ContinuousScanViewModel
    /// <summary>
    /// The view-model for the 'continuous scan' part.
    /// </summary>
    public class ContinuousScanViewModel : PartsViewModelBase
    {
        #region Private member

        /// <summary>
        /// Resolved once in the constructor and read only by HasAutoContinueMode.
        /// </summary>
        private IDeviceTableService deviceTableService;

        /// <summary>
        /// Only ModelName is read from it, as the key for the device-table lookup.
        /// </summary>
        private DeviceInfoCapability _deviceInfoCapability;

        /// <summary>
        /// Fixed at construction; the Workflow value hides the auto-continue mode.
        /// </summary>
        private ScanParametersPanelViewModel.ScanSettingMode _scanMode;

        #endregion

        #region Constructor

        public ContinuousScanViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting, DeviceInfoCapability deviceInfo, ScanParametersPanelViewModel.ScanSettingMode mode)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            // Resolved from the MvvmCross container at construction, so the service must be
            // registered before this view-model is created.
            deviceTableService = MvvmCross.Platform.Mvx.Resolve<IDeviceTableService>();
            _deviceInfoCapability = deviceInfo;
            _scanMode = mode;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The flag whether this setting is applied to the device.
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                return _currentUIScanDisplaySetting.ShouldContinuousScan;
            }
            set
            {
                // Assigning the value already held does nothing, so no notifications go out.
                if (_currentUIScanDisplaySetting.ShouldContinuousScan != value)
                {
                    _currentUIScanDisplaySetting.ShouldContinuousScan = value;
                    Notify();
                    // OptionCommandEnabled returns ShouldSet, so the command's can-execute state
                    // is refreshed each time the flag flips; turning the flag off disables Option.
                    this.RaisePropertyChanged(() => ShouldSet);
                    OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }
        /// <summary>
        /// True only when all three conditions hold. The capability must allow continuous scan, the
        /// device table must not disable it for this model, and the mode must not be Workflow. A
        /// capable, unlisted model opened in Workflow mode gives false.
        /// </summary>
        public bool HasAutoContinueMode 
        {
            get
            {
                return _uiScanDisplayCapability.CanContinuousScan &&
                    !deviceTableService.ShouldDisableContinuousScan(_deviceInfoCapability.ModelName) && 
                    !(_scanMode == ScanParametersPanelViewModel.ScanSettingMode.Workflow);
            }      
        }


        /// <summary>
        /// The property for Option command enable/disable property.
        /// </summary>
        protected override bool OptionCommandEnabled
        {
            get
            {
                return ShouldSet;
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// This method gets the option dialog view.
        /// </summary>
        /// <returns>The option view-model.</returns>
        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // The dialog gets a new setting object built from the current one, so its edits reach
            // this part only through SettingFinished.
            return new ContinuousScanSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// This method sets the setting applied or not.
        /// </summary>
        /// <param name="uiScanDisplaySetting">UIScanDisplaySetting.</param>
        /// <returns>UIScanDisplaySetting.</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Copies the flag plus its three option values (auto resume timing, timeout, feed
            // delay). The caller's instance is returned, so several parts can fill the same object
            // in turn.
            uiScanDisplaySetting.ShouldContinuousScan = _currentUIScanDisplaySetting.ShouldContinuousScan;
            uiScanDisplaySetting.ContinuousScanResumeTimingIsAuto = _currentUIScanDisplaySetting.ContinuousScanResumeTimingIsAuto;
            uiScanDisplaySetting.ContinuousScanTimeOut = _currentUIScanDisplaySetting.ContinuousScanTimeOut;
            uiScanDisplaySetting.ContinuousScanFeedDelay = _currentUIScanDisplaySetting.ContinuousScanFeedDelay;

            return uiScanDisplaySetting;
        }


        /// <summary>
        /// For 'Option' setting finish
        /// </summary>
        /// <param name="service">service</param>
        /// <param name="newSettings">newSettings</param>
        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // Replaces the held reference with the dialog's object instead of copying fields.
            // RaiseAllPropertiesChanged then makes every binding re-read it.
            _currentUIScanDisplaySetting = newSettings;
            this.RaiseAllPropertiesChanged();
            // A null service is allowed; the setting is still taken.
            if (service != null)
            {
                service.Dismiss();
            }
        }

        /// <summary>
        /// For 'Option' setting cancel
        /// </summary>
        /// <param name="service">service</param>
        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            // Nothing is assigned on cancel, so the dialog's separate object is simply dropped.
            if (service != null)
            {
                service.Dismiss();
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="validity">validity</param>
        /// <param name="newSetting">newSetting</param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 of the AutoContinuousScanning tuple is the validity flag and Item2 the message
            // shown with it.
            this.IsValid = validity.AutoContinuousScanning.Item1;
            this.ErrorMessage = validity.AutoContinuousScanning.Item2;
            base.Update(validity, newSetting);
        }

        /// <summary>
        /// Reset setting to default
        /// </summary>
        public override void Reset(UIScanDisplaySetting newSetting)
        {
            base.Reset(newSetting);
            // After the base reset, every property is announced as changed so bindings such as
            // ShouldSet and HasAutoContinueMode re-read the setting.
            this.RaiseAllPropertiesChanged();
        }

        #endregion
    }
    #endregion
}
