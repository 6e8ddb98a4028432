/*
 * Edits one primary-separation rule for either barcode or zonal OCR metadata, chosen by the type
 * given to the constructor, inside the advanced scan setting dialog. SetViewModelValue loads a
 * UIScanDisplaySetting: it fills the list of selectable metadata areas, picks the selected area,
 * and copies the stored compare value, match type and page-removal flags into bound properties.
 * Those setters raise change notifications so that the derived sample text and enablement flags
 * refresh. GetUIScanDisplaySetting goes the other way and turns the current property values into a
 * new SeparationSetting on the shared current setting. Update and Reset reload the view model from
 * a new setting before passing it to the base class.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using Google.ProtocolBuffers;
using MvvmCross.Platform;

using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// 一次区切り情報入力画面のViewModel
    /// </summary>
    public class SeparationMetadataSettingViewModel : PartsViewModelBase
    {
        /// <summary>
        ///  区切り情報種別
        /// </summary>
        private SeparationMetadataType _type;

        /// <summary>
        /// 表示文字列サービス
        /// </summary>
        private IDisplayStringService _displayStringService;

        /// <summary>
        /// メタデータ復号化サービス
        /// </summary>
        private IMetadataValueEncryptService metadataValueEncryptService;

        /// <summary>
        /// エラーメッセージサービス
        /// </summary>
        private IErrorMessageService errorMessageService;

        /// <summary>
        /// デバイス機能情報
        /// </summary>
        private DeviceInfoCapability deviceInfo;

        /// <summary>
        /// エラーダイアログマネージャ
        /// </summary>
        private ErrorDialogManager errorDialogManager;

        /// <summary>
        /// 自動バーコードID
        /// </summary>
        private const string AUTO_BARCODE_ID = "Barcode-Auto";

        /// <summary>
        /// 空白値
        /// </summary>
        private const string BLANK_VALUE = "      ";

        /// <summary>
        /// メタデータ設定タブに移動するアクションデリゲート
        /// </summary>
        private Action _jumpToMetadataTabAction;

        /// <summary>
        /// 選択しているメタデータ領域情報
        /// </summary>
        private SeparationMetadataDisplayObject selectedMetadata;

        /// <summary>
        /// 選択しているメタデータ名
        /// </summary>
        private string selectedName = string.Empty;

        /// <summary>
        /// メタデータ種別
        /// </summary>
        private string metadataType = string.Empty;

        /// <summary>
        /// 区切り指定値
        /// </summary>
        private string compareValue = string.Empty;

        /// <summary>
        /// スペースを含む区切り指定値
        /// </summary>
        private string compareValueWithSpace = BLANK_VALUE;

        /// <summary>
        /// 射影パターンマッチ種別
        /// </summary>
        private StringCompareType compareType = StringCompareType.FULL_MATCH;

        /// <summary>
        /// メタデータ領域情報リスト
        /// </summary>
        private ObservableCollection<SeparationMetadataDisplayObject> metadataAreaInfoList;

        /// <summary>
        /// メタデータ値を使用する場合true/使用しない場合false
        /// </summary>
        private bool shouldUseCompareValue;

        /// <summary>
        /// 区切りページを削除する場合true/削除しない場合false
        /// </summary>
        private bool shouldRemoveSeparatorPage;

        /// <summary>
        /// メタデータ値を取得するコマンド
        /// </summary>
        private ElravoMvxCommand getMetadataValueCommand;

        /// <summary>
        ///  メタデータ設定に移動するコマンド
        /// </summary>
        private ElravoMvxCommand _jumpToMetadataSettingCommand;

        #region プロパティ

        public override bool ShouldSet { get; set; }

        /// <summary>
        /// 区切りサンプル　説明文取得
        /// </summary>
        public string SplitSampleInfomation
        {
            get
            {
                // Picks one of four message keys by two tests: Barcode versus any other type, then
                // FULL_MATCH versus any other compare type. For example, a ZonalOCR rule with a
                // partial match uses the zonal OCR partial-match message.
                var displayString = _type == SeparationMetadataType.Barcode ?
                    CompareType == Common.Descriptor.Element.StringCompareType.FULL_MATCH ?
                    _displayStringService.GetString("WFL_SEPARATOR_BARCODE_EXACT_MATCH_MESSAGE") :
                    _displayStringService.GetString("WFL_SEPARATOR_BARCODE_PARTIAL_MATCH_MESSAGE") :
                    CompareType == Common.Descriptor.Element.StringCompareType.FULL_MATCH ?
                    _displayStringService.GetString("WFL_SEPARATOR_ZONALOCR_EXACT_MATCH_MESSAGE") :
                    _displayStringService.GetString("WFL_SEPARATOR_ZONALOCR_PARTIAL_MATCH_MESSAGE");

                // The message is a format string whose placeholder takes the shortened compare
                // value. Before CompareValue is first assigned, the blank placeholder of six
                // spaces fills it.
                return string.Format(displayString, compareValueWithSpace);
            }
        }

        /// <summary>
        /// 選択しているメタデータ領域情報の設定
        /// </summary>
        public SeparationMetadataDisplayObject SelectedMetadata
        {
            get
            {
                return this.selectedMetadata;
            }

            set
            {
                this.selectedMetadata = value;
                // The shown name comes from the list entry whose Id matches the new value, not
                // from the value object itself. If the value is null, the list is null or no Id
                // matches, the localized "no area selected" text is used. For example, a value
                // with Id "g1" shows the CurrentName of list entry "g1".
                this.selectedName =
                    this.MetadataAreaInfoList?.FirstOrDefault(p => p.Id == this.selectedMetadata?.Id)?.CurrentName ??
                    this._displayStringService.GetString("WFL_SELECTED_METADATA_AREA_NONE");
                this.RaisePropertyChanged(() => this.SelectedMetadata);
                // SelectedName has no setter, so it is notified here along with SelectedMetadata
                // to keep the view in step.
                this.RaisePropertyChanged(() => this.SelectedName);
            }
        }

        /// <summary>
        /// 選択しているメタデータ名の取得
        /// </summary>
        public string SelectedName => this.selectedName;

        /// <summary>
        /// メタデータ種別の設定
        /// </summary>
        public string MetadataType
        {
            get
            {
                return this.metadataType;
            }

            set
            {
                if (this.metadataType != value)
                {
                    // A null value is stored as an empty string. This covers the case where
                    // Enum.GetName in the constructor returns null for an undefined type value.
                    this.metadataType = value ?? string.Empty;
                }

                // The notification is raised even when the value is unchanged, so rebinding always
                // refreshes the view.
                this.RaisePropertyChanged(() => this.MetadataType);
            }
        }

        /// <summary>
        /// メタデータ領域情報リストの設定
        /// </summary>
        public ObservableCollection<SeparationMetadataDisplayObject> MetadataAreaInfoList
        {
            get
            {
                return this.metadataAreaInfoList;
            }

            set
            {
                this.metadataAreaInfoList = value;
                this.RaisePropertyChanged(() => this.MetadataAreaInfoList);
            }
        }

        /// <summary>
        /// メタデータ値を使用する場合の設定
        /// </summary>
        public bool ShouldUseCompareValue
        {
            get
            {
                return this.shouldUseCompareValue;
            }

            set
            {
                if (this.shouldUseCompareValue != value)
                {
                    this.shouldUseCompareValue = value;
                }

                // ShouldEnabledCompareValueSetting depends on this flag for barcode rules, so it
                // is notified together with it.
                this.RaisePropertyChanged(() => this.ShouldUseCompareValue);
                this.RaisePropertyChanged(() => this.ShouldEnabledCompareValueSetting);
            }
        }

        /// <summary>
        /// メタデータ値が有効設定かどうか
        /// </summary>
        public bool HasEnabledMetadataValue
        {
            get
            {
                // This reads the base class's current setting rather than a setting passed to
                // SetViewModelValue. Views learn of changes only through the explicit
                // notifications at the end of SetViewModelValue.
                var metadataSetting = _currentUIScanDisplaySetting.MetadataSetting;
                if (metadataSetting == null || !metadataSetting.ShouldUseMetadata)
                {
                    return false;
                }

                switch (_type)
                {
                    case SeparationMetadataType.Barcode:
                        // For barcodes, automatic discovery counts as a usable metadata value even
                        // when no barcode areas are configured.
                        if (metadataSetting.IsAutoDiscovery)
                        {
                            return true;
                        }

                        if (metadataSetting.BarcodeAreaSettingCount > 0)
                        {
                            return true;
                        }
                        break;
                    case SeparationMetadataType.ZonalOCR:
                        // For zonal OCR, automatic discovery makes the value unusable even when
                        // zonal OCR areas exist. Only manual mode with at least one area returns
                        // true.
                        if (metadataSetting.IsAutoDiscovery)
                        {
                            return false;
                        }

                        if (metadataSetting.ZonalOcrAreaSettingCount > 0)
                        {
                            return true;
                        }
                        break;
                }

                return false;
            }
        }

        /// <summary>
        /// メタデータ取得可能かどうか
        /// </summary>
        public bool ShowDetectedValueOutButton
        {
            get
            {
                var metadataSetting = _currentUIScanDisplaySetting.MetadataSetting;
                if (metadataSetting == null || !metadataSetting.ShouldUseMetadata)
                {
                    return false;
                }

                // This differs from HasEnabledMetadataValue only for automatic barcode discovery.
                // For example, with ShouldUseMetadata on, IsAutoDiscovery on and the Barcode type,
                // HasEnabledMetadataValue is true but this returns false. The button shows only
                // when manually configured areas exist.
                if (_type == SeparationMetadataType.Barcode && metadataSetting.IsAutoDiscovery)
                {
                    return false;
                }

                return this.HasEnabledMetadataValue;
            }
        }

        /// <summary>
        /// バーコードかどうか
        /// </summary>
        public bool IsBarcodeType
        {
            get
            {
                return this._type == SeparationMetadataType.Barcode;
            }
        }

        /// <summary>
        /// 射影パターンマッチ値が有効設定かどうか
        /// </summary>
        public bool ShouldEnabledCompareValueSetting
        {
            get
            {
                // A zonal OCR rule needs a compare value whenever metadata is usable. A barcode
                // rule needs one only when the user has also chosen to use a compare value.
                return this.HasEnabledMetadataValue && (_type == SeparationMetadataType.ZonalOCR || shouldUseCompareValue);
            }
        }

        /// <summary>
        /// 区切り指定値の設定
        /// </summary>
        public string CompareValue
        {
            get
            {
                return this.compareValue;
            }

            set
            {
                if (this.compareValue != value)
                {
                    this.compareValue = value ?? string.Empty;
                }

                // The input is notified first. The shortened preview is then rebuilt from the
                // stored value, so a null input previews as empty.
                RaisePropertyChanged(() => CompareValue);

                var rowString = this.compareValue.Trim();
                // The preview trims the value and caps it at ten characters plus an ellipsis. For
                // example, "  ABCDEFGHIJKL " trims to 12 characters and becomes "ABCDEFGHIJ...",
                // while "ABC" stays "ABC".
                compareValueWithSpace = (rowString.Length <= 10) ? rowString : $"{rowString.Substring(0, 10)}...";
                RaisePropertyChanged(() => SplitSampleInfomation);
            }
        }

        /// <summary>
        /// 射影パターンマッチ種別の設定
        /// </summary>
        public StringCompareType CompareType
        {
            get
            {
                return this.compareType;
            }

            set
            {
                if (this.compareType != value)
                {
                    this.compareType = value;
                }

                this.RaisePropertyChanged(() => this.CompareType);
                // The match type chooses the sample message, so the sample text is notified with
                // it.
                this.RaisePropertyChanged(() => this.SplitSampleInfomation);
            }
        }

        /// <summary>
        /// 区切りページを削除して結果に格納するかどうかの設定
        /// </summary>
        public bool ShouldRemoveSeparatorPage
        {
            get
            {
                return this.shouldRemoveSeparatorPage;
            }

            set
            {
                if (this.shouldRemoveSeparatorPage != value)
                {
                    this.shouldRemoveSeparatorPage = value;
                }

                this.RaisePropertyChanged(() => this.ShouldRemoveSeparatorPage);
            }
        }

        /// <summary>
        /// メタデータ値を取得するコマンド取得
        /// </summary>
        public ElravoMvxCommand GetMetadataValueCommand
        {
            get
            {
                // The command is created on first access and cached in the field, so later reads
                // return the same instance.
                return getMetadataValueCommand ?? (getMetadataValueCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                    var metadataSetting = _currentUIScanDisplaySetting.MetadataSetting;
                    // Without usable metadata settings the command does nothing and leaves
                    // CompareValue as it was.
                    if (metadataSetting == null || !metadataSetting.ShouldUseMetadata)
                    {
                        return;
                    }

                    switch (_type)
                    {
                        case SeparationMetadataType.Barcode:
                            // With automatic discovery, the value comes from the first entry of
                            // the scanned barcode list, whatever area is selected. Otherwise it
                            // comes from the configured barcode area whose Guid matches the
                            // selected Id. The value is decrypted before it is used.
                            var decryptedValue = metadataSetting.IsAutoDiscovery ?
                                metadataValueEncryptService.Decrypt(metadataSetting.ScanBarcodeAreaList?.FirstOrDefault()?.Value) :
                                metadataValueEncryptService.Decrypt(metadataSetting.BarcodeAreaSettingList?.FirstOrDefault(areaInfo => areaInfo.Guid == this.SelectedMetadata?.Id)?.Value);
                            // Assigning through the property rather than the field also refreshes
                            // the shortened preview and the sample text. A null result becomes an
                            // empty string.
                            this.CompareValue = decryptedValue ?? string.Empty;
                            break;
                        case SeparationMetadataType.ZonalOCR:
                            // Zonal OCR has no automatic case here. The value always comes from
                            // the configured area matching the selected Id, and a null decrypted
                            // value becomes an empty string.
                            this.CompareValue = metadataValueEncryptService.Decrypt(metadataSetting.ZonalOcrAreaSettingList?.FirstOrDefault(areaInfo => areaInfo.Guid == this.SelectedMetadata?.Id)?.Value) ?? string.Empty;
                            break;
                        default:
                            break;
                    }
                }));
            }
        }

        /// <summary>
        /// メタデータ設定に移動するコマンドの取得
        /// </summary>
        public ElravoMvxCommand JumpToMetadataSettingCommand
        {
            get
            {
                return _jumpToMetadataSettingCommand ?? (_jumpToMetadataSettingCommand = new ElravoMvxCommand(() =>
                {
                    // The action may be null when none was supplied, in which case the command
                    // does nothing.
                    _jumpToMetadataTabAction?.Invoke();
                }));
            }
        }

        #endregion

        /// <summary>
        /// 一次区切り区切り文字設定コントロールのViewModel
        /// </summary>
        /// <param name="uiScanDisplayCapability">画面表示Capability</param>
        /// <param name="currentUIScanDisplaySetting">現在適用している画面表示設定</param>
        /// <param name="defaultUIScanDisplaySetting">規定値の画面表示設定</param>
        /// <param name="metadataType">読み取りタイプ</param>
        /// <param name="jumpToMetadataTabAction">メタデータ設定タブに移動するアクションデリゲート</param>
        public SeparationMetadataSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting, SeparationMetadataType metadataType, Action jumpToMetadataTabAction) : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            this._type = metadataType;
            // The enum member name is exposed as text, for example Barcode becomes "Barcode".
            this.MetadataType = Enum.GetName(typeof(SeparationMetadataType), metadataType);
            _displayStringService = Mvx.Resolve<IDisplayStringService>();
            metadataValueEncryptService = RDI.Resolve<IMetadataValueEncryptService>();
            errorMessageService = Mvx.Resolve<IErrorMessageService>();
            deviceInfo = ApplicationService.Instance.CurrentDevice;
            errorDialogManager = new ErrorDialogManager();
            _jumpToMetadataTabAction = jumpToMetadataTabAction;
            // This must run last because SetViewModelValue needs _type and the display string
            // service, which the SelectedMetadata setter uses for its fallback name.
            SetViewModelValue(currentUIScanDisplaySetting);
        }

        /// <summary>
        /// ViewModelに対して値を設定を行う
        /// </summary>
        private void SetViewModelValue(UIScanDisplaySetting currentUIScanDisplaySetting)
        {
            // Barcode parameters serve as the default source, so an unrecognized type still reads
            // barcode values further down.
            var SplitParams = currentUIScanDisplaySetting.SeparationSetting.BarcodeSetting;
            // The list is replaced before the metadata check. With no metadata setting the list is
            // empty, and the method returns before the compare values and flags are reloaded.
            this.MetadataAreaInfoList = new ObservableCollection<SeparationMetadataDisplayObject>();

            if (currentUIScanDisplaySetting?.MetadataSetting == null)
            {
                return;
            }

            var metadataSetting = currentUIScanDisplaySetting.MetadataSetting;
            switch (_type)
            {
                case SeparationMetadataType.Barcode:
                    SplitParams = currentUIScanDisplaySetting.SeparationSetting.BarcodeSetting;
                    // The automatic-discovery pseudo entry always comes first and uses the same
                    // constant as both Id and name. It is enabled only when metadata is used with
                    // automatic discovery, while real areas are enabled only in manual mode.
                    this.MetadataAreaInfoList.Add(new SeparationMetadataDisplayObject(AUTO_BARCODE_ID, AUTO_BARCODE_ID, metadataSetting.ShouldUseMetadata && metadataSetting.IsAutoDiscovery));
                    foreach (var areaInfo in metadataSetting.BarcodeAreaSettingList)
                    {
                        this.MetadataAreaInfoList.Add(new SeparationMetadataDisplayObject(areaInfo.Guid, areaInfo.CurrentName, metadataSetting.ShouldUseMetadata && !metadataSetting.IsAutoDiscovery));
                    }

                    var firstItem = this.MetadataAreaInfoList?.FirstOrDefault();
                    var restFirstItem = this.MetadataAreaInfoList?.FirstOrDefault(p => p.Id != AUTO_BARCODE_ID);
                    // The stored selection is matched only among real areas, so a stored automatic
                    // Id in manual mode falls back to the first real area. If there are no real
                    // areas the result is null.
                    var hasMetadataId = this.MetadataAreaInfoList?.FirstOrDefault(p => p.Id == SplitParams.SelectedId && p.Id != AUTO_BARCODE_ID);
                    if (hasMetadataId == null)
                    {
                        hasMetadataId = restFirstItem;
                    }
                    // Selection order: no selection when metadata is unused, the automatic entry
                    // when discovery is automatic, and otherwise the stored or fallback real area.
                    // Setting the property also updates SelectedName.
                    this.SelectedMetadata = metadataSetting.ShouldUseMetadata ? metadataSetting.IsAutoDiscovery ? firstItem : hasMetadataId : null;
                    break;
                case SeparationMetadataType.ZonalOCR:
                    // Zonal OCR rules read and later write their own parameter block instead of
                    // the barcode one.
                    SplitParams = currentUIScanDisplaySetting.SeparationSetting.ZonalOcrSetting;
                    foreach (var areaInfo in metadataSetting.ZonalOcrAreaSettingList)
                    {
                        this.MetadataAreaInfoList.Add(new SeparationMetadataDisplayObject(areaInfo.Guid, areaInfo.CurrentName, metadataSetting.ShouldUseMetadata && !metadataSetting.IsAutoDiscovery));
                    }

                    // A selection exists only in manual mode. It is the area matching the stored
                    // Id, or else the first area, or null if the list is empty.
                    var hasSelectedMetadataId = metadataSetting.ShouldUseMetadata && !metadataSetting.IsAutoDiscovery ?
                        this.MetadataAreaInfoList?.FirstOrDefault(p => p.Id == SplitParams.SelectedId) ?? this.MetadataAreaInfoList?.FirstOrDefault() :
                        null;
                    this.SelectedMetadata = hasSelectedMetadataId;
                    break;
                default:
                    break;
            }

            this.RaisePropertyChanged(() => this.MetadataAreaInfoList);

            // CompareValue is assigned before CompareType, but both setters rebuild the sample
            // text, so the final text reflects both values.
            CompareValue = SplitParams.CompareValue;
            CompareType = SplitParams.CompareType;
            ShouldRemoveSeparatorPage = SplitParams.ShouldRemoveSeparatorPage;
            ShouldUseCompareValue = SplitParams.ShouldUseCompareValue;

            // These three values are computed from the current metadata setting and have no
            // setters of their own, so they are notified explicitly once loading finishes.
            this.RaisePropertyChanged(() => this.HasEnabledMetadataValue);
            this.RaisePropertyChanged(() => this.ShowDetectedValueOutButton);
            this.RaisePropertyChanged(() => this.ShouldEnabledCompareValueSetting);
        }

        /// <summary>
        /// 現在設定されている条件におけるUIScanDisplaySettingを返却する
        /// </summary>
        /// <param name="uiScanDisplaySetting">スキャン条件</param>
        /// <returns>設定内容に沿ったUIScanDisplaySetting</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // The edited rule must first be written into the shared current setting, because the
            // next line copies that result onto the caller's setting.
            this.UpdateSeparationMetadataSetting(uiScanDisplaySetting);
            // The caller's object is updated in place and also returned. Its separation setting
            // now holds the rebuilt one.
            uiScanDisplaySetting.SeparationSetting = _currentUIScanDisplaySetting.SeparationSetting;
            return uiScanDisplaySetting;
        }

        /// <summary>
        /// 区切り情報データを更新
        /// </summary>
        /// <param name="uiScanDisplaySetting">スキャン条件</param>
        private void UpdateSeparationMetadataSetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // The builder starts from the caller's separation setting, so the rule of the other
            // type is carried over unchanged. Only the block for this view model's type is
            // replaced.
            var separationSetting = SeparationSetting.CreateBuilder(uiScanDisplaySetting.SeparationSetting);
            var separationMetadataParam = SeparationMetadataParam.CreateBuilder();
            // A missing selection is saved as an empty Id. For example, with metadata turned off
            // SelectedMetadata is null, so an empty SelectedId is stored.
            separationMetadataParam.SetSelectedId(this.SelectedMetadata?.Id ?? string.Empty)
                                   .SetCompareType(this.CompareType)
                                   .SetCompareValue(this.CompareValue)
                                   .SetShouldRemoveSeparatorPage(this.ShouldRemoveSeparatorPage)
                                   .SetShouldUseCompareValue(this.ShouldUseCompareValue);

            switch (_type)
            {
                case SeparationMetadataType.Barcode:
                    separationSetting.SetBarcodeSetting(separationMetadataParam);
                    break;
                case SeparationMetadataType.ZonalOCR:
                    separationSetting.SetZonalOcrSetting(separationMetadataParam);
                    break;
                // For any other type nothing is replaced, but the copy of the caller's separation
                // setting is still built and stored.
                default:
                    break;
            }

            // The result goes to the base class's current setting rather than to the argument.
            // GetUIScanDisplaySetting relies on this when it copies it back.
            _currentUIScanDisplaySetting.SeparationSetting = separationSetting.Build();
        }

        /// <summary>
        /// 現在の設定でUIを更新する
        /// </summary>
        /// <param name="validity">設定条件</param>
        /// <param name="newSetting">UIScanDisplaySetting設定</param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // The view model is reloaded from the new setting before the base class handles the
            // validity and the setting.
            SetViewModelValue(newSetting);
            base.Update(validity, newSetting);
        }

        /// <summary>
        /// 現在の設定でUIをリセットする
        /// </summary>
        /// <param name="newSetting">UIScanDisplaySetting設定</param>
        public override void Reset(UIScanDisplaySetting newSetting)
        {
            // As in Update, the properties are reloaded from the new setting first, and then the
            // base reset runs.
            SetViewModelValue(newSetting);
            base.Reset(newSetting);
        }
    }
}
