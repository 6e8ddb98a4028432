/*
 * Backs the plastic card settings dialog by reading and writing fields of the UIScanDisplaySetting
 * handed to the constructor, so edits land directly in that caller-owned object. Each setter
 * writes through only when the value differs and then raises a change notification. The rotation
 * choices are built once from the RotateDegree enum, leaving out the two auto values, and the
 * initial selection is matched against the setting's stored rotation. GetUIScanDisplaySetting
 * hands back that same object, and Reset does nothing, so closing the dialog keeps whatever was
 * edited.
 */
namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    using Common.Descriptor.Device;
    using DisplayObjects;
    using MvvmCross.Platform;
    using Services;
    using System.Collections.ObjectModel;
    using System.Linq;
    using ValueObjects;
    using ScanAdvancedOptionTypes = Common.Descriptor.Element.ScanAdvancedOption.Types;

    /// <summary>
    /// カードスロット プラスチックカード設定 表示ロジック
    /// </summary>
    public class CardSlotPlasticCardSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        /// <summary>
        /// 選択中の回転
        /// </summary>
        private RotateDegreeDisplayObject selectedRotateDegree;

        /// <summary>
        /// 表示文字列サービス
        /// </summary>
        private IDisplayStringService _displayStringService;

        /// <summary>
        /// デバイステーブルサービス
        /// </summary>
        private IDeviceTableService deviceTableService;

        /// <summary>
        /// デバイス情報
        /// </summary>
        private DeviceInfoCapability deviceInfoCapability;

        /// <summary>
        /// プラスチックカードモード
        /// </summary>
        public enum PlasticCardMode
        {
            /// <summary>
            /// ADF プラスチックカード
            /// </summary>
            ADFPlasticCard,
            /// <summary>
            /// ADFプラスチックカード (ADS-4)
            /// </summary>
            ADFPlasticCardForADS4,
            /// <summary>
            /// カードスロット プラスチックカード
            /// </summary>
            CardSlotPlasticCard
        }

        /// <summary>
        /// ウィンドウタイトル
        /// </summary>
        public override string Title
        {
            get
            {
                // Uses the service resolved in the constructor, so this getter is only valid after
                // construction.
                return this._displayStringService.GetString("SCN_CARDSLOTPLASTICCARD_SETTING_WINDOWTITLE");
            }
        }

        /// <summary>
        /// プラスチックカードモード
        /// </summary>
        public PlasticCardMode CurrentPlasticCardMode
        {
            get
            {
                // An ADF-capable device is tested first; only an explicit true selects an ADF
                // mode, and any other value falls through to card slot mode.
                if (CurrentUIScanDisplayCapability.CanADFPlasticCard == true)
                {
                    // The model name is checked only inside the ADF branch, so a model that IsADS4
                    // accepts still gets CardSlotPlasticCard when ADF plastic card is not
                    // supported.
                    if (deviceTableService.IsADS4(deviceInfoCapability.ModelName))
                    {
                        return PlasticCardMode.ADFPlasticCardForADS4;
                    }
                    return PlasticCardMode.ADFPlasticCard;
                }
                return PlasticCardMode.CardSlotPlasticCard;
            }
        }

        /// <summary>
        /// UI幅
        /// </summary>
        public override double Width
        {
            // The dialog width is fixed at 640 regardless of mode.
            get { return (double)640; }
        }

        /// <summary>
        /// 合成方式 プラスチックカード
        /// </summary>
        public ScanAdvancedOptionTypes.Scan2in1Method PlasticCardScan2in1Method
        {
            get
            {
                return CurrentUIScanDisplaySetting.PlasticCardScan2in1Method;
            }
            set
            {
                // The equality check means re-assigning the current method raises no notification.
                if (CurrentUIScanDisplaySetting.PlasticCardScan2in1Method != value)
                {
                    CurrentUIScanDisplaySetting.PlasticCardScan2in1Method = value;
                    RaisePropertyChanged(() => PlasticCardScan2in1Method);
                }
            }
        }

        /// <summary>
        /// 同時刷り時の逆面変換
        /// </summary>
        public bool PlasticCardInvertBack
        {
            get { return CurrentUIScanDisplaySetting.PlasticCardInvertBack; }
            set
            {
                if (CurrentUIScanDisplaySetting.PlasticCardInvertBack != value)
                {
                    CurrentUIScanDisplaySetting.PlasticCardInvertBack = value;
                    RaisePropertyChanged(() => PlasticCardInvertBack);
                }
            }
        }

        /// <summary>
        /// 回転
        /// </summary>
        public RotateDegreeDisplayObject SelectedRotateDegree
        {
            get
            {
                return this.selectedRotateDegree;
            }

            set
            {
                if (this.selectedRotateDegree != value)
                {
                    this.selectedRotateDegree = value;
                    // The enum behind the display object is copied into the setting, which keeps
                    // the stored rotation in step with the combo selection.
                    CurrentUIScanDisplaySetting.PlasticCardModeRotateDegree = value.RotateDegree;
                    RaisePropertyChanged(() => this.SelectedRotateDegree);
                }
            }
        }

        /// <summary>
        /// 回転リスト
        /// </summary>
        public ObservableCollection<RotateDegreeDisplayObject> RotateDegreeDisplayObjectCollection { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uiScanDisplayCapability"><see cref="UIScanDisplayCapability"/></param>
        /// <param name="currentUIScanDisplaySetting"><see cref="UIScanDisplaySetting"/></param>
        /// <param name="defaultUIScanDisplaySetting"><see cref="UIScanDisplaySetting"/></param>
        /// <param name="deviceInfo"><see cref="DeviceInfoCapability"/></param>
        public CardSlotPlasticCardSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting, DeviceInfoCapability deviceInfo)
        {
            // Both services come from the MvvmCross container and must be resolved before
            // InitializeRotateDegreeSettings runs and before Title is read.
            this._displayStringService = Mvx.Resolve<IDisplayStringService>();
            this.deviceTableService = Mvx.Resolve<IDeviceTableService>();

            CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
            deviceInfoCapability = deviceInfo;

            // This has to run after CurrentUIScanDisplaySetting is assigned, because the initial
            // selection is looked up from its PlasticCardModeRotateDegree.
            InitializeRotateDegreeSettings();
        }

        /// <summary>
        /// 画面上で設定された値を持つ<see cref="UIScanDisplaySetting" />を取得する。
        /// </summary>
        /// <returns><see cref="UIScanDisplaySetting"/></returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            // No copy is made; this is the same instance the property setters have been modifying.
            return CurrentUIScanDisplaySetting;
        }


        /// <summary>
        ///  ×ボタンで非表示にする際のリセット
        /// </summary>
        public override void Reset()
        {
        }

        private void InitializeRotateDegreeSettings()
        {
            RotateDegreeDisplayObjectCollection = new ObservableCollection<RotateDegreeDisplayObject>();

            // Enum.GetValues yields every RotateDegree member in the order of their underlying
            // values, so the list follows that order minus the skipped entries.
            foreach (ScanAdvancedOptionTypes.RotateDegree value in System.Enum.GetValues(typeof(ScanAdvancedOptionTypes.RotateDegree)))
            {
                // 画面に表示しない回転角度の場合は追加しない
                if (value == ScanAdvancedOptionTypes.RotateDegree.ROTATE_DEGREE_AUTO ||
                    value == ScanAdvancedOptionTypes.RotateDegree.ROTATE_DEGREE_AUTO_TEXT)
                {
                    continue;
                }
                RotateDegreeDisplayObjectCollection.Add(new RotateDegreeDisplayObject(value));
            }

            // FirstOrDefault gives null when the stored rotation is one of the skipped auto values
            // or has no entry in the list. Assigning through the property writes the matched
            // rotation back into the setting.
            SelectedRotateDegree = RotateDegreeDisplayObjectCollection.FirstOrDefault(e => e.RotateDegree.Equals(CurrentUIScanDisplaySetting.PlasticCardModeRotateDegree));
        }
    }
}
