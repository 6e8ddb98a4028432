/*
 * The view model for the pre-scan page builds its navigation, device-status and scan-setting child
 * view models from the current device. It exposes two fixed-setting display strings and a
 * bus-power warning flag, which are recomputed on every read from the scan parameters panel's
 * current capability. When the panel raises HasCardSlot, all three are re-raised. Init hooks this
 * instance into the ApplicationService navigate, navigate-back and close events. The first of
 * those to fire clears the temporary user authentication info, unless the next page is ScanAfter,
 * and then unhooks all three handlers.
 */
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using Elravo.UI.Core.Util;

namespace Elravo.UI.Core.ViewModels
{
    public class ScanBeforeViewModel : MvxViewModel
    {
        private INavigationService navigationService;

        public NavigationStackViewModel NavigationStackViewModel { get; private set; }

        public ScanSettingViewModel ScanSettingViewModel { get; private set; }

        public DeviceStatusViewModel DeviceStatusViewModel { get; private set; }

        private DeviceInfoCapability deviceInfo;

        /// <summary>
        /// Reads the card-slot string when either plastic mode is available, passing the multi-feed
        /// and CanCompletion1To2 flags. Otherwise it reads the ADF string, with CanCompletion1To2
        /// as the card-detect flag. A null capability makes every flag false, so it ends in the ADF
        /// branch with false.
        /// </summary>
        public string PlasticCardFixedSetting
        {
            get
            {
                IDisplayNameService disPlayNameService = Mvx.Resolve<IDisplayNameService>();

                bool IsAdfPlasticMode = ScanSettingViewModel.ScanParametersPanelViewModel.CurrentUIScanCapability?.CanADFPlasticCard ?? false;
                bool IsCardSlotPlasticMode = ScanSettingViewModel.ScanParametersPanelViewModel.CurrentUIScanCapability?.CanCardSlotPlasticCard ?? false;

                if (IsAdfPlasticMode || IsCardSlotPlasticMode)
                {
                    bool isMultiFeedActive =  ScanSettingViewModel.ScanParametersPanelViewModel.CurrentUIScanCapability?.CanMultiFeedDetection ?? false;
                    bool isPageEndActive = ScanSettingViewModel.ScanParametersPanelViewModel.CurrentUIScanCapability?.CanCompletion1To2 ?? false;
                    return disPlayNameService.GetCardSlotPlasticCardFixedSetting(isMultiFeedActive, isPageEndActive);
                }
                else
                {
                    bool isCardDetectActive = ScanSettingViewModel.ScanParametersPanelViewModel.CurrentUIScanCapability?.CanCompletion1To2 ?? false;
                    return disPlayNameService.GetADFPlasticCardFixedSetting(isCardDetectActive);

                }
            }
        }

        public string LetterLegalMixFixedSetting
        {
            get
            {
                IDisplayNameService disPlayNameService = Mvx.Resolve<IDisplayNameService>();

                var currentUIScanCapability = ScanSettingViewModel.ScanParametersPanelViewModel.CurrentUIScanCapability;

                // With no capability, the string is built with every option off, and the
                // dereferences below are skipped.
                if (currentUIScanCapability==null)
                {
                    return disPlayNameService.GetLetterLegalMixFixedSetting(false, false, false, false, false, false);                    
                }

                var isAutoSizeWithoutBlackMargin = currentUIScanCapability.CheckUnavailableEdgeCutAndAutoSize();

                IDeviceTableService deviceTable = Mvx.Resolve<IDeviceTableService>();
                // The carrier-sheet option counts only when the capability has it and the device
                // table does not disable it for this model name.
                bool carrieSheet = currentUIScanCapability.CanCarrieSheet && !deviceTable.ShouldDisableCarrieSheetMode(deviceInfo.ModelName);
                // True if any one of the three plastic-card capabilities is present.
                bool plasticCard = currentUIScanCapability.CanADF600DPIPlasticCard || currentUIScanCapability.CanADFPlasticCard || currentUIScanCapability.CanCardSlotPlasticCard;
                bool cutEdge = currentUIScanCapability.CanCutEdge;
                bool pageEnd = currentUIScanCapability.CanDetectPageEnd;
                bool pageEndOption = currentUIScanCapability.CanCompletion1To2;

                // The arguments go in the service's parameter order, so pageEnd comes before
                // cutEdge here.
                return disPlayNameService.GetLetterLegalMixFixedSetting(isAutoSizeWithoutBlackMargin, carrieSheet, plasticCard, pageEnd, cutEdge, pageEndOption);
            }
        }

        /// <summary>
        /// True only when the power source list contains AC and at least one of INT_USB or EXT_PS2.
        /// For example, {INT_USB, AC} gives true and {EXT_PS2} gives false. A null display
        /// capability or a null list gives false.
        /// </summary>
        private bool SupportsBusPowerAndAC
        {
            get
            {
                var scanPowerSourceList = ScanSettingViewModel.ScanParametersPanelViewModel.CurrentUIScanDisplayCapability?.ScanPowerSourceList;

                return scanPowerSourceList != null &&
                 (scanPowerSourceList.Contains(ScanPowerSource.POWER_SOURCE_INT_USB) ||
                 scanPowerSourceList.Contains(ScanPowerSource.POWER_SOURCE_EXT_PS2)) &&
                 scanPowerSourceList.Contains(ScanPowerSource.POWER_SOURCE_AC);
            }
        }

        public bool ShowBusPowerWarningMessage
        {
            get
            {
                IDeviceTableService deviceTable = Mvx.Resolve<IDeviceTableService>();

                // The warning is shown only for models that offer bus power plus AC and that the
                // device table does not mark as supporting power delivery; deviceInfo is the
                // device captured in the constructor.
                return SupportsBusPowerAndAC && !deviceTable.IsSupportPowerDelivery(deviceInfo.ModelName);
            }
        }

        /// <summary>
        /// Set by OnNavigateView when the next page is ScanAfter, so that OnCloseView keeps the
        /// temporary authentication info for that page.
        /// </summary>
        private bool holdTemporaryUserAuthenticationInfo;

        private ElravoMvxCommand viewUnloadedCommand;

        public ElravoMvxCommand ViewUnloadedCommand
        {
            get
            {
                // Created on first access and reused, so the view always unbinds the same command
                // instance.
                return viewUnloadedCommand ??
                    (viewUnloadedCommand = new ElravoMvxCommand(() =>
                    {
                        ScanSettingViewModel.ScanParametersPanelViewModel.PropertyChanged -= ScanParametersPanelViewModel_PropertyChanged;
                    }));
            }
        }

        /// <summary>
        /// The order matters here: deviceInfo and DeviceStatusViewModel must exist before
        /// ScanSettingViewModel is built from them. The PropertyChanged subscription can only
        /// follow once the panel exists.
        /// </summary>
        public ScanBeforeViewModel(INavigationService navigationService, ISettingStoreService settingStoreService)
        {
            this.navigationService = navigationService;
            // The navigation stack starts with this page as its only entry.
            var pageList = new List<Pages>();
            pageList.Add(Pages.ScanBefore);

            this.navigationService.CurrentPage = Pages.ScanBefore;
            deviceInfo = ApplicationService.Instance.DeviceManager.CurrentDevice.DeviceInfoCapability;
            this.NavigationStackViewModel = new NavigationStackViewModel(pageList, this.navigationService);
            this.DeviceStatusViewModel = new DeviceStatusViewModel();
            ScanSettingViewModel = new ScanSettingViewModel(deviceInfo, this.DeviceStatusViewModel);
            ScanSettingViewModel.ScanParametersPanelViewModel.PropertyChanged += ScanParametersPanelViewModel_PropertyChanged;
        }

        void ScanParametersPanelViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only HasCardSlot triggers a refresh; other panel property changes leave the three
            // derived properties unannounced.
            if (e.PropertyName == nameof(ScanParametersPanelViewModel.HasCardSlot))
            {
                RaisePropertyChanged(() => PlasticCardFixedSetting);
                RaisePropertyChanged(() => LetterLegalMixFixedSetting);
                RaisePropertyChanged(() => ShowBusPowerWarningMessage);
            }

        }

        /// <summary>
        /// Without this call the navigation and close hooks are never registered, so leaving the
        /// page would not clear the temporary authentication info.
        /// </summary>
        public void Init(object parameter)
        {
            AddOnCloseViewProcess();
        }

        private void AddOnCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction += OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction += OnCloseView;
            ApplicationService.Instance.OnCloseFunction += OnCloseView;
        }

        private void RemoveAddCanCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction -= OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction -= OnCloseView;
            ApplicationService.Instance.OnCloseFunction -= OnCloseView;
        }

        /// <summary>
        /// Unhooking after the first event stops the other two events from running this again for
        /// the same instance.
        /// </summary>
        private void OnCloseView()
        {
            if (!holdTemporaryUserAuthenticationInfo)
            {
                UserAuthenticationInfoUtil.ClearTemporaryUserAuthenticationInfo();
            }

            RemoveAddCanCloseViewProcess();
        }

        /// <summary>
        /// Any page change closes this view. Only ScanAfter keeps the authentication info.
        /// </summary>
        private void OnNavigateView(Pages nextPage)
        {

            if (nextPage == Pages.ScanAfter)
            {
                holdTemporaryUserAuthenticationInfo = true;
            }

            OnCloseView();
        }
    }
}
