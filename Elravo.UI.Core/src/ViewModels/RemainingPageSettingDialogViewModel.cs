/*
 * Backs a dialog where the user picks the ISO or JIS remaining-page type, with an optional link to
 * remaining-page information. Field initializers resolve the services before the constructor body
 * runs, which loads the saved type into RemainingPageType. OK saves the selection and dismisses;
 * Cancel only dismisses. IsMonoDevice checks several sources in turn and uses the first one that
 * gives an answer.
 */
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Core.ViewModels;
using Elravo.Common.Log;
using static Elravo.Functions.Device.DeviceStatus;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Viewmodel for remaining page setting dialog
    /// </summary>
    public class RemainingPageSettingDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// Dialog service
        /// </summary>
        private IRemainingPageSettingDialogService remainingPageSettingDialogService;
        /// <summary>
        /// service for web browser operation
        /// </summary>
        private IWebBrowserService webBrowserService = Mvx.Resolve<IWebBrowserService>();
        /// <summary>
        /// remaining page URL service
        /// </summary>
        private RemainingPageURLService remainingPageURLService;

        /// <summary>
        /// ISettingStoreToXMLService
        /// </summary>
        private ISettingStoreToXMLService settingStoreToXMLService = Mvx.Resolve<ISettingStoreToXMLService>();
        /// <summary>
        /// service for device table
        /// </summary>
        private IDeviceTableService deviceTableService = Mvx.Resolve<IDeviceTableService>();

        /// <summary>
        /// usage page type
        /// </summary>
        private RemainingPageType remainingPageType = RemainingPageType.Iso;
        /// <summary>
        /// OK button command
        /// </summary>
        private ElravoMvxCommand okCommand = null;
        /// <summary>
        /// Cancel button command
        /// </summary>
        private ElravoMvxCommand cancelCommand = null;

        /// <summary>
        /// Created on first read of BrowseRemainingPageUrlCommand and reused afterwards.
        /// </summary>
        private ElravoMvxCommand browseRemainingPageUrlCommand = null;

        /// <summary>
        /// A constant, so bindings to it always see false.
        /// </summary>
        public bool IsOEM => false;

        public bool IsMonoDevice
        {
            get
            {
                // A missing current device passes a null model name to the table check.
                if (deviceTableService.Is_BHS21_Mono(ApplicationService.Instance.CurrentDevice?.ModelName)) { return true; }

                var printcapability = ApplicationService.Instance.DeviceManager.CurrentDevice?.PrintCapability;
                // When print capability is known, it decides alone: {Mono} gives true, {Mono,
                // Color} gives false.
                if (printcapability != null) { return printcapability.ColorsList.Count == 1 && printcapability.ColorsList.Contains(Elravo.Common.Descriptor.Element.PrintColor.Mono); }

                // Otherwise the live supply status is filtered; ToList makes Count and First work
                // on one snapshot.
                var supplyList = DeviceStatusService.FilteringInkTonnerStatusList(ApplicationService.Instance.DeviceStatusService?.DeviceStatus?.Supplies?.SupplyStatus).ToList();
                // Mono here means exactly one ink or toner supply whose short name is "BK".
                if (supplyList.Any()) { return supplyList.Count == 1 && DeviceStatusService.GetInkTonnerSupplyShortName(supplyList.First().SupplyType) == "BK"; }

                // Last fallback is the saved supply status; a null or empty saved list gives
                // false.
                var savedSupplyList = settingStoreToXMLService.LoadCurrentDeviceSupplyStatus();
                return savedSupplyList != null && savedSupplyList.Any() && savedSupplyList.Count == 1 && DeviceStatusService.GetInkTonnerSupplyShortName(savedSupplyList.First().SupplyType) == "BK";
            }
        }

        /// <summary>
        /// The dialog offers the options in this order.
        /// </summary>
        public List<RemainingPageType> RemainingPageTypeList { get; } = new List<RemainingPageType>()
        {
            RemainingPageType.Iso,
            RemainingPageType.Jis
        };

        public RemainingPageType RemainingPageType
        {
            get { return remainingPageType; }
            set
            {
                // Setting the same value raises no PropertyChanged.
                if(remainingPageType == value) { return; }
                remainingPageType = value;
                this.RaisePropertyChanged(() => RemainingPageType);
            }
        }

        public ElravoMvxCommand OkCommand
        {
            get
            {
                // The selected type is saved before the dialog is dismissed.
                return okCommand = okCommand ?? new ElravoMvxCommand(() =>
                    {
                        SaveShouldShowGuidanceSetting(RemainingPageType);
                        remainingPageSettingDialogService.Dismiss();
                });
            }
        }

        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand = cancelCommand ?? new ElravoMvxCommand(() =>
                {
                    // The stored setting is left unchanged, so the selection is dropped.
                    remainingPageSettingDialogService.Dismiss();
                });
            }
        }

        /// <summary>The link to the remaining-page information shows only when there is a URL to open.</summary>
        public bool ShowRemainingPageUrl => !string.IsNullOrEmpty(remainingPageURLService.Url);

        public ElravoMvxCommand BrowseRemainingPageUrlCommand
        {
            get
            {
                return browseRemainingPageUrlCommand = browseRemainingPageUrlCommand ?? new ElravoMvxCommand(() =>
                    {
                        // The URL is read again on each run rather than cached, and a null or
                        // empty one is ignored, matching ShowRemainingPageUrl.
                        var url = remainingPageURLService.Url;
                        if (string.IsNullOrEmpty(url)) { return; }
                        webBrowserService.Open(url);
                    });
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="settingDialogService">remaining dialog service</param>
        /// <param name="remainingPageURLService">remaining page URL service</param>
        public RemainingPageSettingDialogViewModel(IRemainingPageSettingDialogService settingDialogService, RemainingPageURLService remainingPageURLService)
        {
            // ShowRemainingPageUrl and the browse command read Url from this service, so it must
            // be assigned here.
            this.remainingPageURLService = remainingPageURLService;
            this.remainingPageSettingDialogService = settingDialogService;
            // Load start setting from saved remaining page setting
            this.RemainingPageType = LoadShouldShowGuidanceSetting();
        }

        /// <summary>
        /// Loads the remaining page type from the XML setting file.
        /// </summary>
        /// <returns>saved remaining page type</returns>
        private RemainingPageType LoadShouldShowGuidanceSetting()
        {
            var settingService = new RemainingPageSettingService(settingStoreToXMLService);
            var setting = settingService.Load();
            // The stored integer is converted without a range check, so a number with no matching
            // member becomes an unnamed enum value.
            return (RemainingPageType)Enum.ToObject(typeof(RemainingPageType), setting.RemainingPageType);
        }

        /// <summary>
        /// Saves remaining page setting
        /// </summary>
        /// <param name="type">remaining page type to save</param>
        private void SaveShouldShowGuidanceSetting(RemainingPageType type)
        {
            var settingService = new RemainingPageSettingService(settingStoreToXMLService);
            // The type is stored as its integer value, which the load path turns back into the
            // enum.
            var setting = new RemainingPageSetting() { RemainingPageType = (int)type };
            settingService.Save(setting);
        }
    }
}
