/*
 * Backs the discard-blank-page toggle, its show-count option and its option dialog in the advanced
 * scan setting dialog. Turning discarding off while separation is by blank page opens a yes/no
 * error dialog. A yes answer stages a separation setting of type OFF in a field, which
 * GetUIScanDisplayLinkedSetting later writes into the outgoing setting. Update and SettingFinished
 * refresh the staged separation and the current setting from outside. The option dialog works on
 * its own setting object until it is finished.
 */
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using System;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class AutoDiscardBlankViewModel : PartsViewModelBase
    {
        #region Members

        IErrorMessageService errorMessageService;
        IDisplayStringService displayStringService;
        DeviceInfoCapability deviceInfo;
        ErrorDialogManager errorDialogManager;
        /// <summary>
        /// Staged separation setting: it starts as the current setting's value, is reset by Update,
        /// and GetUIScanDisplayLinkedSetting passes it on only when its type is OFF.
        /// </summary>
        SeparationSetting separationSetting;

        #endregion

        #region Properties

        public override bool ShouldSet
        {
            get
            {
                return _currentUIScanDisplaySetting.ShouldDiscardBlankPage;
            }
            set
            {
                if (_currentUIScanDisplaySetting.ShouldDiscardBlankPage != value)
                {
                    // Only turning discarding off conflicts with blank-page separation. Turning it
                    // on, or any change while the separation type is another value or null, skips
                    // the dialog.
                    if (_currentUIScanDisplaySetting.SeparationSetting?.Type == SeparationType.BLANK_PAGE && value == false)
                    {
                        var errorInfo = errorMessageService.GetSeparationSettingErrorInfo(ElravoCoreErrorCode.DEVICE_NOT_SUPPORT_SEPARATION, deviceInfo);

                        errorDialogManager.ShowCanContinueErrorWithButtonTitle(
                            errorInfo,
                            displayStringService.GetString("APP_YES_FUNCTION"),
                            displayStringService.GetString("APP_NO_FUNCTION"),
                            () =>
                            {
                                errorDialogManager.MonitorDismiss(false);
                                // On yes, every other separation field is kept from the current
                                // setting but the type is set to OFF. The result is held in the
                                // field until the linked setting is requested.
                                separationSetting = SeparationSetting.CreateBuilder(_currentUIScanDisplaySetting.SeparationSetting).SetType(SeparationType.OFF).Build();
                            },
                            () =>
                            {
                                errorDialogManager.MonitorDismiss(false);
                                // On no, the captured value, the request to turn discarding off,
                                // is inverted.
                                value = !value;
                            });
                    }

                    _currentUIScanDisplaySetting.ShouldDiscardBlankPage = value;
                    this.RaisePropertyChanged(() => ShouldSet);
                    this.Notify();

                    // The option button is enabled only while discarding is on, so its CanExecute
                    // is re-evaluated after each change.
                    OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }
        protected override bool OptionCommandEnabled { get { return ShouldSet; } }

        public bool ShowResult
        {
            get
            {
                return _currentUIScanDisplaySetting.ShowDiscardedBlankPagesCount;
            }
            set
            {
                _currentUIScanDisplaySetting.ShowDiscardedBlankPagesCount = value;
                this.RaisePropertyChanged(() => ShowResult);
            }
        }

        #endregion

        #region Constructor
        public AutoDiscardBlankViewModel(
            UIScanDisplayCapability uiScanDisplayCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting,
            UIScanDisplaySetting defaultUIScanDisplaySetting
            ) : base (
                uiScanDisplayCapability,
                currentUIScanDisplaySetting,
                defaultUIScanDisplaySetting
            )
        {
            errorMessageService = Mvx.Resolve<IErrorMessageService>();
            displayStringService = Mvx.Resolve<IDisplayStringService>();
            errorDialogManager = new ErrorDialogManager();
            // The current device is passed to the error message service when it builds the
            // separation error.
            deviceInfo = ApplicationService.Instance.CurrentDevice;
            ShouldCommandNotify = true;

            separationSetting = currentUIScanDisplaySetting.SeparationSetting;
        }
        #endregion

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldDiscardBlankPage = _currentUIScanDisplaySetting.ShouldDiscardBlankPage;
            uiScanDisplaySetting.AutoDiscardBlankLevel = _currentUIScanDisplaySetting.AutoDiscardBlankLevel;
            uiScanDisplaySetting.ShowDiscardedBlankPagesCount = _currentUIScanDisplaySetting.ShowDiscardedBlankPagesCount;
            return uiScanDisplaySetting;
        }

        public override UIScanDisplaySetting GetUIScanDisplayLinkedSetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // With a null or non-OFF staged value, the target's separation is left as it is. For
            // example, after a yes answer on a BLANK_PAGE setting, the target receives the OFF
            // copy.
            if (separationSetting?.Type == SeparationType.OFF)
                uiScanDisplaySetting.SeparationSetting = separationSetting;

            return uiScanDisplaySetting;
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            IsValid = validity.DiscardBlankPage.Item1;
            ErrorMessage = validity.DiscardBlankPage.Item2;
            // Replaces any staged OFF value with the separation carried by the new setting.
            separationSetting = newSetting.SeparationSetting;

            base.Update(validity, newSetting);
        }

        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            return new DiscardBlankPageSettingViewModel(
                _uiScanDisplayCapability,
                new UIScanDisplaySetting(_currentUIScanDisplaySetting),
                _defaultUIScanDisplaySetting
                );
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // The finished dialog's setting object replaces the current one. Every property is
            // raised because ShouldSet and ShowResult read from it.
            _currentUIScanDisplaySetting = newSettings;

            this.RaiseAllPropertiesChanged();
            // The service may be null, and then the dialog is not dismissed here.
            service?.Dismiss();
        }
        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            // Cancel keeps the current setting and only closes the dialog.
            service?.Dismiss();
        }
    }
}
