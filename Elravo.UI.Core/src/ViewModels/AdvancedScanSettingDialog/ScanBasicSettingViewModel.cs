/*
 * Builds the list of basic scan settings shown in one tab of the advanced scan dialog (document
 * size, color type, duplex and resolution) and keeps CurrentUIScanDisplaySetting in step with what
 * the user picks. The constructor, Reset and Update all store a setting object and then rebuild
 * SettingDisplayObjectCollection. Only Update passes a validity object, so only its rebuild can
 * mark entries as mismatched with a reason. When a parameter is chosen, the command marks it
 * selected in its entry, writes it into CurrentUIScanDisplaySetting and publishes an update
 * message. GetUIScanDisplaySetting copies the four edited values into a caller's object.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    public class ScanBasicSettingViewModel : AdvancedScanSettingViewModelBase
    {
        /// <summary>
        /// The same instance is cleared and refilled on every rebuild, so views bound to it keep a
        /// valid reference.
        /// </summary>
        public ObservableCollection<SettingDisplayObject> SettingDisplayObjectCollection { get; private set; }

        private ElravoMvxCommand<SettingParameterDisplayObject> settingParameterSelectedCommand;

        private IDisplayNameService displayNameService;
        private IDisplayIconService displayIconService;
        private ILocalizeService localizeService;

        public ElravoMvxCommand<SettingParameterDisplayObject> SettingParameterSelectedCommand
        {
            get 
            { 
                // The command is created on the first get and cached, so every later get returns
                // the same instance. The trace log write is awaited before the handler runs.
                return this.settingParameterSelectedCommand ?? (this.settingParameterSelectedCommand = new ElravoMvxCommand<SettingParameterDisplayObject>(async  o =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null, "", "", "",0,0);
                    this.SettingParameterSelectedExecute(o);
                })); 
            }
        }

        public ScanBasicSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            this.SettingDisplayObjectCollection = new ObservableCollection<SettingDisplayObject>();

            // The services are resolved before the settings are assigned and the collection is
            // built, because UpdateSettingDisplayObjectCollection reads all three fields.
            this.displayNameService = Mvx.Resolve<IDisplayNameService>();
            this.localizeService = Mvx.Resolve<ILocalizeService>();
            this.displayIconService = Mvx.Resolve<IDisplayIconService>();

            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            // The first build passes no validity, so every entry starts as matching with no
            // reason.
            this.UpdateSettingDisplayObjectCollection();
        }

        /// <summary>
        /// Rebuilds one entry per setting type that the filtering service returns for the current
        /// capability. A null validity leaves every entry matching with a null reason. A type that
        /// the switch does not handle keeps a null option list and is skipped.
        /// </summary>
        private void UpdateSettingDisplayObjectCollection(AdvancedScanSettingValidity validity = null)
        {
            ISettingTypeFilteringService settingTypeFilteringService = Mvx.Resolve<ISettingTypeFilteringService>();
            // A new manager is built on each call so that it uses the capability as it is at
            // rebuild time.
            ScanSettingObjectManageService scanSettingObjectManageService = new ScanSettingObjectManageService(this.CurrentUIScanDisplayCapability, this.displayNameService, this.displayIconService, this.localizeService);

            // Clearing first keeps repeated rebuilds from duplicating entries.
            this.SettingDisplayObjectCollection.Clear();
            //スキャンhardwareに依存するsettingの種類を抽出
            IEnumerable<SettingType> settingTypeCollection = settingTypeFilteringService.Filtering(this.CurrentUIScanDisplayCapability);
            foreach (SettingType settingType in settingTypeCollection)
            {
                //それぞれのsettingを生成
                IEnumerable<SettingParameterDisplayObject> displayObjectCollection = null;
                // Defaults for each type: matching, no reason, editable and an empty icon key,
                // unless a case below overrides them.
                bool isMatch = true;
                string reason = null;
                object currentValue = null;
                bool editable = true;
                string displayIconKey = string.Empty;

                switch (settingType)
                {
                    case SettingType.ScanDocumentSize:
                        displayObjectCollection = scanSettingObjectManageService.GetScanDocumentSizeParameterDisplayObjectCollection();
                        // A null ShouldPlasticCard counts as false. If plastic card or
                        // letter/legal mix is on, the plastic-card fixed size is shown and the
                        // entry is locked. The value in CurrentUIScanDisplaySetting is not
                        // changed.
                        if (CurrentUIScanDisplaySetting.ShouldPlasticCard.GetValueOrDefault() || CurrentUIScanDisplaySetting.ShouldLetterLegalMix)
                        {
                            currentValue = UIScanDisplaySetting.GetPlasticCardFixedSetting().UIDocumentSize;
                            editable = false;
                        }
                        else
                        {
                            currentValue = CurrentUIScanDisplaySetting.UIDocumentSize;
                        }

                        if (validity != null)
                        {
                            // Auto detection is checked first. If it fails, its reason is shown
                            // even when the document size check also fails, so at most one reason
                            // reaches the entry.
                            if (!validity.IsAutoDetection.Item1)
                            {
                                isMatch = false;
                                reason = validity.IsAutoDetection.Item2;
                            }
                            else if (!validity.DocumentSize.Item1)
                            {
                                isMatch = false;
                                reason = validity.DocumentSize.Item2;
                            }
                        }

                        displayIconKey = "AllScanSettings_Basic_ComboBox_DocumentSize";
                        break;
                    case SettingType.ScanColorType:
                        displayObjectCollection = scanSettingObjectManageService.GetScanColorTypeParameterDisplayObjectCollection();
                        currentValue = CurrentUIScanDisplaySetting.ScanColorType;
                        if (validity != null)
                        {
                            if (!validity.Color.Item1)
                            {
                                isMatch = false;
                                reason = validity.Color.Item2;
                            }
                        }

                        displayIconKey = "AllScanSettings_Basic_ComboBox_ColorType";
                        break;
                    case SettingType.ScanDuplex:
                        //スキャン方式（片面・両面）なら
                        if (CurrentUIScanDisplaySetting.ShouldPlasticCard.GetValueOrDefault())
                        {
                            // Under plastic card the duplex value is fixed and locked. The option
                            // list is built with true only when the capability allows a card-slot
                            // or ADF plastic card, and with false otherwise.
                            currentValue = UIScanDisplaySetting.GetPlasticCardFixedSetting().Duplex;
                            editable = false;
                            if (this.CurrentUIScanDisplayCapability.CanCardSlotPlasticCard || this.CurrentUIScanDisplayCapability.CanADFPlasticCard)
                            {
                                displayObjectCollection = scanSettingObjectManageService.GetScanDuplexParameterDisplayObjectCollection(true);
                            }
                            else
                            {
                                displayObjectCollection = scanSettingObjectManageService.GetScanDuplexParameterDisplayObjectCollection(false);
                            }
                        }
                        else
                        {
                            // Outside plastic card the option list always uses false and the entry
                            // stays editable.
                            displayObjectCollection = scanSettingObjectManageService.GetScanDuplexParameterDisplayObjectCollection(false);
                            currentValue = CurrentUIScanDisplaySetting.Duplex;
                        }

                        if (validity != null)
                        {
                            if (!validity.Duplex.Item1)
                            {
                                isMatch = false;
                                reason = validity.Duplex.Item2;
                            }
                        }
                        displayIconKey = "AllScanSettings_Basic_ComboBox_Duplex";
                        break;
                    case SettingType.ScanResolution:
                        displayObjectCollection = scanSettingObjectManageService.GetScanResolutionParameterDisplayObjectCollection();
                        //プラカの場合のみ、600dpiが存在するならそちら側に切り替える
                        if (CurrentUIScanDisplaySetting.ShouldPlasticCard.GetValueOrDefault() && this.CurrentUIScanDisplayCapability.CanADF600DPIPlasticCard)
                        {
                            // Both conditions must hold. With plastic card on but no 600 dpi
                            // plastic-card capability, the entry stays editable and shows the
                            // current resolution.
                            currentValue = UIScanDisplaySetting.GetPlasticCardFixedSetting().Resolution;
                            editable = false;
                        }
                        else
                        {
                            currentValue = CurrentUIScanDisplaySetting.Resolution;
                        }

                        if (validity != null)
                        {
                            if (!validity.Resolution.Item1)
                            {
                                isMatch = false;
                                reason = validity.Resolution.Item2;
                            }
                        }
                        displayIconKey = "AllScanSettings_Basic_ComboBox_Resolution";
                        break;
                    default:
                        break;
                }


                // Only setting types handled by the switch get an entry. Their position follows
                // the order that Filtering returns.
                if (displayObjectCollection != null)
                {
                    // The entry title comes from the display name service for the type.
                    // currentValue is the value the entry shows as selected.
                    SettingDisplayObject settingDisplayObject = new SettingDisplayObject(this.displayNameService.Get(settingType), displayObjectCollection, currentValue, isMatch, reason, editable, displayIconKey);
                    this.SettingDisplayObjectCollection.Add(settingDisplayObject);
                }
            }

            // The collection instance itself has not changed. The notification is raised after the
            // full rebuild so bindings refresh once.
            this.RaisePropertyChanged(() => this.SettingDisplayObjectCollection);
        }

        /// <summary>
        /// この画面で編集しているスキャン設定を引数のスキャン設定に反映する
        /// <param name="uiScanDisplaySetting">反映先のスキャン設定</param>
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Only these four fields are overwritten. Every other field of the passed object is
            // left as it was, and the same object is returned.
            uiScanDisplaySetting.UIDocumentSize = this.CurrentUIScanDisplaySetting.UIDocumentSize;
            uiScanDisplaySetting.Duplex = this.CurrentUIScanDisplaySetting.Duplex;
            uiScanDisplaySetting.Resolution = this.CurrentUIScanDisplaySetting.Resolution;
            uiScanDisplaySetting.ScanColorType = this.CurrentUIScanDisplaySetting.ScanColorType;
            return uiScanDisplaySetting;
        }
        
        public override void Notify()
        {
            // The message carries this view model, so receivers can read its current settings, for
            // example through GetUIScanDisplaySetting.
            this.PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }
        
        /// <summary>
        /// The CurrentlySelected flag is not used. The rebuild passes no validity, which clears any
        /// earlier mismatch marks and reasons.
        /// </summary>
        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            this.CurrentUIScanDisplaySetting = newSetting;
            this.UpdateSettingDisplayObjectCollection();
        }
        
        /// <summary>
        /// Stores the new setting and then rebuilds with the validity result, so each entry's match
        /// flag and reason come from that validity.
        /// </summary>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            this.CurrentUIScanDisplaySetting = newSetting;
            this.UpdateSettingDisplayObjectCollection(validity);
        }
        
        private void SettingParameterSelectedExecute(SettingParameterDisplayObject settingParameterDisplayObject)
        {
            // Finds the entry whose option list contains the chosen object (IndexOf uses equality)
            // and marks that object as selected. The setting is then updated and the message is
            // published, in that order, so receivers see the new value.
            this.SettingDisplayObjectCollection.Where((setting) => setting.SettingParameterDisplayObjectCollection.IndexOf(settingParameterDisplayObject) != -1).FirstOrDefault().SelectedParameterObject = settingParameterDisplayObject;
            this.UpdateCurrentUIScanDisplaySetting(settingParameterDisplayObject);

            //スキャン設定の更新を通知
            this.Notify();
        }


        /// <summary>
        /// CurrentUIScanDisplaySettingを更新する
        /// </summary>
        private void UpdateCurrentUIScanDisplaySetting(SettingParameterDisplayObject settingParameterDisplayObject)
        {
            // Parameter is cast to the type that matches the object's SettingType, for example a
            // ScanDuplex object must carry a Duplex. Any other setting type leaves the setting
            // unchanged.
            switch (settingParameterDisplayObject.SettingType)
            {
                case SettingType.ScanDocumentSize:
                    this.CurrentUIScanDisplaySetting.UIDocumentSize = (UIDocumentSize)settingParameterDisplayObject.Parameter;
                    break;
                case SettingType.ScanColorType:
                    this.CurrentUIScanDisplaySetting.ScanColorType = (ScanColorType)settingParameterDisplayObject.Parameter;
                    break;

                case SettingType.ScanDuplex:
                    this.CurrentUIScanDisplaySetting.Duplex = (Duplex)settingParameterDisplayObject.Parameter;
                    break;
                case SettingType.ScanResolution:
                    this.CurrentUIScanDisplaySetting.Resolution = (Resolution)settingParameterDisplayObject.Parameter;
                    break;
                default:
                    break;
            }
        }

    }
}
