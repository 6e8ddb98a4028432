using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Application;
using Elravo.Functions.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using System;
using System.Threading.Tasks;
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;
using Elravo.UI.Core.ViewModels;
using ScanKeySettingDisplayInfo = Elravo.UI.Core.Services.ScanKeySettingDisplayInfo;
using FileType = Elravo.Common.Descriptor.Element.FileType;

namespace Elravo.UI.Core.Services
{
#pragma warning disable IDE1006 // 命名スタイル

    #region Application

    /// <summary>
    /// ファイルの保存、読込に関するサービスのインターフェース
    /// </summary>
    public interface ISettingStoreService
    {
        /// <summary>
        /// PrintProviderParamの保存サービス
        /// </summary>
        /// <param name="param">保存対象</param>
        /// <param name="source">Print Source</param>
        /// <returns>保存の成功/失敗</returns>
        bool SavePrintSettings(PrintProviderParam param, PrintSource source);

        /// <summary>
        /// PrintProviderParamの読込サービス
        /// </summary>
        /// <param name="source">印刷のSource (写真 or ドキュメント. 前回印刷設定を印刷プライマリで区分けする為)</param>
        /// <returns>読込対象</returns>
        PrintProviderParam LoadPrintSettings(PrintSource source);

        /// <summary>
        /// ScanParamの保存サービス
        /// </summary>
        /// <param name="param">保存対象</param>
        /// <returns>保存の成功/失敗</returns>
        bool SaveScanSettings(ScanParam param);

        /// <summary>
        /// ScanParamの読込サービス
        /// </summary>
        /// <returns>読込対象</returns>
        ScanParam LoadScanSettings();

        /// <summary>
        /// ExportWorkflowSettingの保存サービス
        /// </summary>
        /// <param name="param">保存対象</param>
        /// <returns>保存の成功/失敗</returns>
        bool SaveExportWorkflowSetting(ExportWorkflowSetting param);

        /// <summary>
        /// ExportWorkflowSettingの読込サービス
        /// </summary>
        /// <returns>読込対象</returns>
        ExportWorkflowSetting LoadExportWorkflowSetting();

        /// <summary>
        /// デバイス情報保存サービス
        /// </summary>
        /// <param name="device">デバイス情報</param>
        /// <returns>保存の成功/失敗</returns>
        [Obsolete("ApplicationService 以外からの呼び出しを意図していません。Obsolete 属性を代用していますが削除予定はありません。")]
        bool SaveCurrentDevice(DeviceInfoCapability device);

        /// <summary>
        /// 引数で渡したワークフローファイルを保存する処理.
        /// </summary>
        /// <param name="saveName">保存名(Android / iOSではファイル名 + 拡張子)</param>
        /// <param name="workflow">ワークフローデータ</param>
        /// <returns>実行結果</returns>
        bool SaveWorkflow(string saveName, Workflow workflow);

        /// <summary>
        /// 引数で渡したワークフローファイルを指定されたフォルダパスに保存する処理.
        /// </summary>
        /// <param name="directory">保存先のフォルダ</param>
        /// <param name="saveName">保存名(Android / iOSではファイル名 + 拡張子)</param>
        /// <param name="workflow">ワークフローデータ</param>
        /// <returns>実行結果</returns>
        FileSystemResult<bool> SaveExportWorkflow(IDirectory directory, string saveName, Workflow workflow);

        /// <summary>
        /// ワークフローファイルを読み込む処理.
        /// </summary>
        /// <param name="workflowFileName">読込対象</param>
        /// <param name="isImportWorkflow">インポートして取り込むワークフローファイルかどうかのFlag. trueの際はStandard以外のFunctionが含まれると読込error.</param>
        /// <returns>読込対象</returns>
        Workflow LoadWorkflow(string workflowFileName, bool isImportWorkflow = false);

        /// <summary>
        /// カレントデバイスのアイコンの保存サービス
        /// </summary>
        /// <returns>true:Success, false:Failure</returns>
        FileSystemResult<bool> SaveCurrentDeviceIcon(string iconPath);

        /// <summary>
        /// カレントデバイスアイコンの読込サービス
        /// </summary>
        /// <returns>読込対象</returns>
        string LoadCurrentDeviceIcon();

        /// <summary>
        /// カレントデバイス情報の読込サービス
        /// </summary>
        /// <returns>読込対象</returns>
        [Obsolete("ApplicationService 以外からの呼び出しを意図していません。Obsolete 属性を代用していますが削除予定はありません。")]
        DeviceInfoCapability LoadCurrentDevice();

        /// <summary>
        /// PrintCapabilityの保存サービス
        /// </summary>
        /// <param name="device">デバイス情報。ファイル名に翻訳する。</param>
        /// <param name="capability">保存対象</param>
        /// <returns>保存の成功/失敗</returns>
        bool SavePrintCapability(DeviceInfoCapability device, PrintCapability capability);

        /// <summary>
        /// PrintCapabilityの読込サービス
        /// </summary>
        /// <param name="device">デバイス情報。ファイル名に翻訳する。</param>
        /// <returns>読込対象</returns>
        PrintCapability LoadPrintCapability(DeviceInfoCapability device);
    }

    /// <summary>
    /// XMLファイルの保存、読込に関するサービスのインターフェース
    /// </summary>
    public interface ISettingStoreToXMLService
    {
        /// <summary>
        /// ワークフロー設定ファイルのPath
        /// </summary>
        string WorkflowSettingFilePath { get; }

        #region User Setting

        /// <summary>
        /// ScanSaveSettingの保存サービス
        /// </summary>
        /// <param name="param">保存対象</param>
        /// <returns>保存の成功/失敗</returns>
        bool SaveScanSaveSetting(ScanSaveSetting param);

        /// <summary>
        /// ScanSaveSettingの読込サービス
        /// </summary>
        /// <returns>読込対象</returns>
        ScanSaveSetting LoadScanSaveSetting();

        /// <summary>
        /// ApplicationSettingの保存サービス
        /// </summary>
        /// <param name="param">保存対象</param>
        /// <returns>保存の成功/失敗</returns>
        bool SaveApplicationSetting(ApplicationSetting param);

        /// <summary>
        /// ApplicationSettingの読込サービス
        /// </summary>
        /// <returns>読込対象</returns>
        ApplicationSetting LoadApplicationSetting();

        /// <summary>
        /// ApplicationSettingの削除サービス
        /// </summary>
        /// <param name="fileService"></param>
        /// <returns>削除の成功/失敗</returns>
        bool DeleteApplicationSetting(IFileService fileService);

        /// <summary>
        /// RemainingPageSettingの保存サービス
        /// </summary>
        /// <param name="param">保存対象</param>
        /// <returns>保存の成功/失敗</returns>
        bool SaveRemainingPageSetting(RemainingPageSetting param);

        /// <summary>
        /// RemainingPageSettingの読込サービス
        /// </summary>
        /// <returns>読込対象</returns>
        RemainingPageSetting LoadRemainingPageSetting();

        /// <summary>
        /// RemainingPageSettingの削除サービス
        /// </summary>
        /// <param name="fileService"></param>
        /// <returns>削除の成功/失敗</returns>
        bool DeleteRemainingPageSetting(IFileService fileService);

        #endregion

        #region Workflow Setting
        /// <summary>
        /// WorkflowSettingの保存サービス
        /// </summary>
        /// <param name="param">保存対象</param>
        /// <returns>保存のresult</returns>
        FileSystemError SaveWorkflowSetting(WorkflowSetting param);

        /// <summary>
        /// WorkflowSettingの読込サービス
        /// </summary>
        /// <returns>読込対象</returns>
        WorkflowSetting LoadWorkflowSetting();
        #endregion


        /// <summary>
        /// DeviceSupplyStatusの保存サービス
        /// </summary>
        /// <param name="supplyStatusList"></param>
        /// <returns>保存の成功/失敗 resultではないので原因はわからない</returns>
        bool SaveCurrentDeviceSupplyStatus(List<DeviceStatus.SupplyStatus> supplyStatusList);

        /// <summary>
        /// DeviceSupplyStatusの読込サービス
        /// </summary>
        /// <returns>読込対象</returns>
        List<DeviceStatus.SupplyStatus> LoadCurrentDeviceSupplyStatus();
    }

    #endregion

    #region 絞込み

    /// <summary>
    /// 印刷に於ける絞込みサービス
    /// </summary>
    public interface IPrintSettingFilteringService
    {
        /// <summary>
        /// メディアタイプ情報を取得
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="localizeService"></param>
        /// <param name="printSource"></param>
        /// <returns></returns>
        List<PrintMediaType> GetMediaTypeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// メディア サイズ情報を取得
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="localizeService"></param>
        /// <param name="printSource"></param>
        /// <returns></returns>
        List<MediaSize> GetMediaSizeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// 印刷時の余白の―覧を取得
        /// 余白がない→false
        /// 余白がある→true
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="localizeService"></param>
        /// <param name="printSource"></param>
        /// <returns></returns>
        List<bool> GetBorderlessList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// レイアウトの一覧を取得
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="localizeService"></param>
        /// <param name="printSource"></param>
        /// <returns></returns>
        List<LayoutType> GetLayoutTypeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// 両面印刷の一覧を取得
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="localizeService"></param>
        /// <param name="printSource"></param>
        /// <returns></returns>
        List<Duplex> GetDuplexList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// 印刷色の一覧を取得
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="localizeService"></param>
        /// <param name="printSource"></param>
        /// <returns></returns>
        List<PrintColor> GetPrintColorTypeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// 印刷品質の一覧を取得
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="localizeService"></param>
        /// <param name="printSource"></param>
        /// <returns></returns>
        List<PrintQualityType> GetPrintQualityTypeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// 印刷解像度の一覧を取得
        /// </summary>
        /// <param name="capability"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="localizeService"></param>
        /// <param name="printSource"></param>
        /// <returns></returns>
        List<Resolution> GetResolutionList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// 用紙元の一覧を取得する
        /// </summary>
        /// <param name="capability">プリンタで定義される印刷に関する情報群一覧</param>
        /// <param name="deviceInfo">機種毎の情報に基づく印刷に関する情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        /// <param name="printSource">画像か書類なのか</param>
        /// <returns></returns>
        List<PrintInputTray> GetPrintInputTrayList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// 排紙先の一覧を取得する
        /// </summary>
        /// <param name="capability">プリンタで定義される印刷に関する情報群一覧</param>
        /// <param name="deviceInfo">機種毎の情報に基づく印刷に関する情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        /// <param name="printSource">画像か書類なのか</param>
        List<PrintOutputBin> GetPrintOutputBinList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// 排紙先満杯時の処理の一覧を取得する
        /// </summary>
        /// <param name="capability">プリンタで定義される印刷に関する情報群一覧</param>
        /// <param name="deviceInfo">機種毎の情報に基づく印刷に関する情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        /// <param name="printSource">画像か書類なのか</param>
        /// <returns></returns>
        List<bool> GetUseStandardOutputBinWhenFullList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);

        /// <summary>
        /// Scalingを取得する
        /// </summary>
        /// <param name="capability">プリンタで定義される印刷に関する情報群一覧</param>
        /// <param name="deviceInfo">機種毎の情報に基づく印刷に関する情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        /// <param name="printSource">画像か書類なのか</param>
        /// <returns></returns>
        List<PrintScaling.Types.ScalingType> GetScalingList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource);
    }

    /// <summary>
    /// PrintSourceのダイアログ表示サービス
    /// </summary>
    public interface IPrintSourceDialogService
    {
        /// <summary>
        /// PrintSourceのリスト選択Dialogを表示
        /// </summary>
        /// <param name="listener">イベント通知受取先</param>
        void Show(IPrintSourceDialogListener listener);

        /// <summary>
        /// PrintSourceのリスト選択Dialogを非表示
        /// </summary>
        void Dismiss();

        /// <summary>
        /// PrintSourceを選択したとき
        /// </summary>
        /// <param name="printSource">選択順</param>
        void ItemSelected(PrintSource printSource);
    }

    /// <summary>
    /// PrintSourceのダイアログ表示結果を通知するインターフェイス
    /// </summary>
    public interface IPrintSourceDialogListener
    {
        /// <summary>
        /// 選択されたPrintSourceの通知
        /// </summary>
        /// <param name="printSource">選択されたPrintSource</param>
        void PrintSourceSelected(PrintSource printSource);
    }

    /// <summary>
    /// PrintSourceの一覧を提供するサービス
    /// </summary>
    public interface IPrintSourceService
    {
        /// <summary>
        /// PrintSourceの一覧を取得する
        /// </summary>
        /// <returns>一覧</returns>
        List<PrintSource> GetPrintSourceList();

        /// <summary>
        /// PrintSourceの表示情報の一覧を取得する
        /// </summary>
        /// <returns>一覧</returns>
        List<PrintSourceDisplayInfo> GetPrintSourceDisplayInfoList();
    }

    /// <summary>
    /// スキャンに於ける絞込みのサービス
    /// </summary>
    public interface IScanSettingFilteringService
    {
        /// <summary>
        /// 読み取りのスキャン原稿サイズの一覧を返す
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<DocumentSize> GetDocumentSize(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// 読み取りの原稿サイズ一覧（FB向け）
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<DocumentSize> GetDocumentSizeFB(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// 読み取りの原稿サイズ一覧（ADF向け）
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<DocumentSize> GetDocumentSizeADF(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// 読み取りの色合い一覧を取得する
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<ScanColorType> GetScanColorTypeList(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// 両面原稿サポート一覧を取得する
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<Duplex> GetDuplexList(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// 送信形式一覧を取得する
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<ScanDataTransferMode> GetScanDataTransferModeList(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// 原稿設置場所一覧を取得する
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<ScanPaperSource> GetScanPaperSourceList(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// ファイル形式一覧を取得する
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<Elravo.Common.Descriptor.Element.FileType> GetFileTypeList(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// OCR処理のサポート一覧を取得する
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<ScanAdvancedFunction> GetScanAdvancedFunctionList(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// 画質調整機能一覧を取得する
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<ScanImageQualityFunction> GetScanImageQualityFunctionList(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// 読込みの解像度一覧を取得する
        /// </summary>
        /// <param name="capability">能力情報</param>
        /// <param name="localizeService">ローカライズサービス</param>
        List<Resolution> GetResolutionElementList(ScanCapability capability, ILocalizeService localizeService);

        /// <summary>
        /// OCR処理に応じた言語一覧を取得する
        /// </summary>
        /// <param name="capability">能力情報</param>
        List<string> GetAvaliableLanguagesForImageProcessingList(ScanCapability capability);
    }

    /// <summary>
    /// 設定項目の種類に於ける絞込みサービス
    /// </summary>
    public interface ISettingTypeFilteringService
    {
        /// <summary>
        /// 印刷の能力情報を元に設定項目の種類を絞り込む
        /// </summary>
        /// <param name="capability">印刷の能力情報</param>
        /// <param name="printSource">印刷対象</param>
        IEnumerable<SettingType> Filtering(UIPrintCapability capability, PrintSource printSource);

        /// <summary>
        /// スキャンの能力情報を元に設定項目の種類を絞り込む
        /// </summary>
        /// <param name="capability">スキャンの能力情報</param>
        IEnumerable<SettingType> Filtering(UIScanDisplayCapability capability);

        /// <summary>
        /// コピーの能力情報を元に設定項目の種類を絞り込む
        /// </summary>
        /// <param name="capability">コピーの能力情報</param>
        IEnumerable<SettingType> Filtering(UICopyCapability capability);
    }

    /// <summary>
    /// アクションに於ける絞込みサービス
    /// </summary>
    public interface IScanActionService
    {
        /// <summary>
        /// アクションリストを取得する
        /// </summary>
        /// <param name="isHighEndModel">ハイエンドモデルであるか</param>
        IEnumerable<ScanAction> GetScanActions(bool isHighEndModel);

        /// <summary>
        /// WFLに含まれるスキャンアクションのリストを取得する
        /// </summary>
        /// <param name="isHighEndModel">ハイエンドモデルであるか</param>
        IEnumerable<ScanAction> GetWFLScanActions(bool isHighEndModel);
    }

    /// <summary>
    /// スキャン設定と表示用設定を相互に変換するサービス
    /// </summary>
    public interface IScanDisplaySettingGenerateService
    {
        /// <summary>
        /// スキャン設定から表示用設定を生成する
        /// </summary>
        /// <param name="setting">スキャン設定</param>
        UIScanDisplaySetting Generate(UIScanSetting setting);

        /// <summary>
        /// 表示用設定からスキャン設定を生成する
        /// </summary>
        /// <param name="displaySetting">表示用設定</param>
        UIScanSetting GenerateBack(UIScanDisplaySetting displaySetting);
    }

    #endregion

    #region ダイアログサービス

    /// <summary>
    /// デバイス選択ダイアログ表示サービス
    /// </summary>
    public interface ISelectDeviceDialogService
    {
        /// <summary>
        /// Show select device dialog.
        /// </summary>
        /// <param name="listener">Listener</param>
        void Show(ISelectDeviceDialogListener listener);

        /// <summary>
        /// Start search device and show progress ring.
        /// </summary>
        /// <param name="selectDeviceViewModel">SelectDeviceViewModel</param>
        void StartSearchAndShowIndicator(SelectDeviceViewModel selectDeviceViewModel);

        /// <summary>
        /// Get listener.
        /// </summary>
        /// <returns>Listener</returns>
        ISelectDeviceDialogListener GetListener();

        /// <summary>
        /// Hide dialog.
        /// </summary>
        void Dismiss();
    }
    /// <summary>
    /// デバイス選択結果を通知するインターフェイス
    /// </summary>
    public interface ISelectDeviceDialogListener
    {
        /// <summary>
        /// デバイス選択確定時の通知
        /// </summary>
        /// <param name="service">デバイス選択ダイアログサービス</param>
        /// <param name="deviceInfo">選択した機器情報</param>
        /// <param name="deviceImagePath">デバイスの写真</param>
        /// <param name="autoDeviceSelected">使用ネットワークが変更されたために自動的に登録済みデバイスの選択が成功したか</param>
        /// <param name="addDevice">使用ネットワークが変更されたときに機器登録を行うか</param>
        /// <param name="orgDeviceContext">登録済みの機器情報</param>
        Task<bool> DeviceSelected(ISelectDeviceDialogService service, DeviceInfoCapability deviceInfo, string deviceImagePath, bool autoDeviceSelected = false, bool addDevice = false, DeviceContext orgDeviceContext = null);

        /// <summary>
        /// デバイス選択キャンセル時の通知
        /// </summary>
        /// <param name="service">デバイス選択ダイアログサービス</param>
        void DeviceSelectCanceled(ISelectDeviceDialogService service);
    }

    /// <summary>
    /// デバイス情報表示ダイアログに関するサービス
    /// </summary>
    public interface ISelectDeviceInformationDialogService
    {
        /// <summary>
        /// Show information dialog.
        /// </summary>
        /// <param name="deviceInfoCapability">Device info capability</param>
        void Show(DeviceInfoCapability deviceInfoCapability);

        /// <summary>
        /// Hide dialog.
        /// </summary>
        void Dismiss();
    }

    /// <summary>
    /// メッセージ表示ダイアログの種類
    /// </summary>
    public enum MessageDialogType
    {
        /// <summary>
        /// 通知表示
        /// </summary>
        Information,
        /// <summary>
        /// 警告表示
        /// </summary>
        Warning,
        /// <summary>
        /// 確認表示
        /// </summary>
        Question,
        Accent = 3,
        Alert = 4,
        Confirm = 5,
        Confirmation = 6,
        Error = 7,
        Info = 8,
        NNN = 9,
        Notify = 10,
        OK = 11,
        Retry = 12,
        UX1 = 13,
        YesNo = 14,
        Yes_No = 15,
        AlertWarning = 16,
        YESNOCUSTOMER = 17,
    }
    /// <summary>
    /// メッセージ表示ダイアログのボタンタイプ
    /// </summary>
    public enum MessageDialogButtonType
    {
        /// <summary>
        /// yes/no or ok/cancel
        /// </summary>
        Normal,
        /// <summary>
        /// Execution / cancel
        /// </summary>
        Execution
    }

    /// <summary>
    /// ステータス情報表示ダイアログに関するサービス
    /// </summary>
    public interface IStatusInformationDialogService
    {
        /// <summary>
        /// Show information dialog.
        /// </summary>
        /// <param name="deviceStatusDisplayObject">Device status display object</param>
        void Show(DeviceStatusDisplayObject deviceStatusDisplayObject);

        /// <summary>
        /// Hide dialog.
        /// </summary>
        void Dismiss();
    }

    /// <summary>
    /// プリンタドライバー要求ダイアログに関するサービス
    /// </summary>
    public interface IPrinterDriverRequiredDialogService
    {
        /// <summary>
        /// ダイアログ表示
        /// </summary>
        /// <param name="titleResourceID">タイトルのローカライズID</param>
        /// <param name="deviceInfoCapability">DeviceInfoCapability</param>
        void Show(DeviceInfoCapability deviceInfoCapability, string titleResourceID);

        /// <summary>
        /// ダイアログ非表示
        /// </summary>
        void Dismiss();

    }

    /// <summary>
    /// 進捗ダイアログ表示サービス
    /// </summary>
    public interface IProgressDialogService
    {
        /// <summary>
        /// 進捗ダイアログ表示
        /// </summary>
        /// <param name="listener">進捗ダイアログのイベント通知受取先</param>
        /// <param name="title">タイトル</param>
        /// <param name="cancelButtonTitle">キャンセルボタンタイトル</param>
        /// <param name="message">メッセージ</param>
        /// <param name="subMessage">サブメッセージ</param>
        void Show(IProgressDialogListener listener, string title, string cancelButtonTitle, string message, string subMessage = "");

        /// <summary>
        /// 进度对话框显示
        /// </summary>
        /// <param name="listener">listener</param>
        /// <param name="title">标题</param>
        /// <param name="cancelButtonTitle">取消按钮标题</param>
        /// <param name="message">信息</param>
        /// <param name="subMessage">子信息</param>
        /// <param name="isIndeterminate">是否显示进度圈</param>
        /// <param name="finishButtonTitle">结束按钮标题</param>
        /// <param name="nextScanTwoinoneButtonTile">扫描双向对接按钮标题</param>
        /// <param name="finishTwoinoneButtonTitle">双向对接按钮标题</param> 
        void Show(IProgressDialogListener listener, string title, string cancelButtonTitle, string message, string subMessage, bool isIndeterminate, string finishButtonTitle = "", string nextScanTwoinoneButtonTile = "", string finishTwoinoneButtonTitle = "");

        /// <summary>
        /// 進捗ダイアログ表示
        /// </summary>
        /// <param name="listener">進捗ダイアログのイベント通知受取先</param>
        /// <param name="isCancelButtonShow">キャンセルボタンの表示</param>
        /// <param name="title">タイトル</param>
        /// <param name="cancelButtonTitle">キャンセルボタンタイトル</param>
        /// <param name="message">メッセージ</param>
        /// <param name="subMessage">サブメッセージ</param>
        void Show(IProgressDialogListener listener, bool isCancelButtonShow, string title, string cancelButtonTitle, string message, string subMessage);

        /// <summary>
        /// イベント通知受取先の取得
        /// </summary>
        /// <returns>イベント通知受取先</returns>
        IProgressDialogListener GetListener();

        /// <summary>
        /// Hide dialog.
        /// </summary>
        void Dismiss();

        /// <summary>
        /// タイトルの更新
        /// </summary>
        /// <param name="title">タイトル</param>
        void UpdateTitle(string title);

        /// <summary>
        /// 進捗状況の更新
        /// </summary>
        /// <param name="progress">進捗状況</param>
        void UpdateProgress(int progress);

        /// <summary>
        /// メッセージの更新
        /// </summary>
        /// <param name="message">メッセージ</param>
        void UpdateMessage(string message);

        /// <summary>
        /// 进度信息更新
        /// </summary>
        /// <param name="message">进度信息</param>
        void UpdateProgressMessage(string message);

        /// <summary>
        /// サブメッセージの更新
        /// </summary>
        /// <param name="message">サブメッセージ</param>
        void UpdateSubMessage(string message);

        /// <summary>
        /// 進捗バーの表示/非表示
        /// </summary>
        /// <param name="shouldShow">true:表示, false:非表示</param>
        void SetProgressBarVisibility(bool shouldShow);

        /// <summary>
        /// キャンセルボタンの表示/非表示
        /// </summary>
        /// <param name="shouldShow">true:表示, false:非表示</param>
        void SetCancelButtonVisibility(bool shouldShow);

        /// <summary>
        /// 詳細設定拡張キーによる設定完了ボタンの表示/非表示
        /// </summary>
        /// <param name="shouldShow">true:表示,false:非表示</param>
        void SetFinishButtonVisibility(bool shouldShow);

        /// <summary>
        /// 二合一向け操作StackPanelの表示/非表示
        /// </summary>
        /// <param name="shouldShow">true:表示,false:非表示</param>
        void SetStackPanelTwoinoneVisibility(bool shouldShow);

    }

    /// <summary>
    /// 進捗ダイアログ表示結果を通知するインターフェイス
    /// </summary>
    public interface IProgressDialogListener
    {
        /// <summary>
        /// キャンセルボタン押下時の通知
        /// </summary>
        void CancelSelected();

        /// <summary>
        /// 詳細設定拡張キー設定完了ボタン押下時の通知
        /// </summary>
        void FinishSelected();

        /// <summary>
        /// 二合一向け 次の原稿をスキャンするボタン押下時の通知
        /// </summary>
        void NextScanTwoinoneSelected();

        /// <summary>
        /// 二合一向け 設定を完了して戻るボタン押下時の通知
        /// </summary>
        void FinishTwoinoneSelected();
    }

    /// <summary>
    /// スキャンアクションダイアログ表示サービス
    /// </summary>
    public interface IScanActionDialogService
    {
        /// <summary>
        /// スキャンアクションダイアログを表示
        /// </summary>
        /// <param name="listener">イベント通知受取先</param>
        /// <param name="scanAction">実行するスキャンアクション</param>
        /// <param name="scannedData">スキャンしたデータ</param>
        void Show(IScanActionDialogListener listener, ScanAction scanAction, ScannedData scannedData);

        /// <summary>
        /// イベント通知受取先の取得
        /// </summary>
        /// <returns>イベント通知受取先</returns>
        IScanActionDialogListener GetListener();

        /// <summary>
        /// Hide dialog.
        /// </summary>
        void Dismiss();
    }

    /// <summary>
    /// スキャンアクションダイアログ表示結果を通知するインターフェイス
    /// </summary>
    public interface IScanActionDialogListener
    {
        /// <summary>
        /// アクション完了時の通知
        /// </summary>
        /// <param name="service">スキャンアクションダイアログサービス</param>
        void ActionFinished(IScanActionDialogService service);

        /// <summary>
        /// アクションキャンセル時の通知
        /// </summary>
        /// <param name="service">スキャンアクションダイアログサービス</param>
        void ActionCanceled(IScanActionDialogService service);
    }

    /// <summary>
    /// ワークフロー選択ダイアログ表示サービス
    /// </summary>
    public interface ISelectWorkflowTemplateDialogService
    {
        /// <summary>
        /// Show workflow selection.
        /// </summary>
        /// <param name="listener">Listener</param>
        void Show(ISelectWorkflowTemplateDialogListener listener);

        /// <summary>
        /// Get listener.
        /// </summary>
        /// <returns>Listener</returns>
        ISelectWorkflowTemplateDialogListener GetListener();

        /// <summary>
        /// Hide dialog.
        /// </summary>
        void Dismiss();
    }

    /// <summary>
    /// ワークフロー選択ダイアログ表示結果を通知するインターフェイス
    /// </summary>
    public interface ISelectWorkflowTemplateDialogListener
    {
        /// <summary>
        /// ワークフロー選択時の通知
        /// </summary>
        /// <param name="actionType">ワークフローオペレーション種別</param>
        /// <param name="dialogService">ワークフロー選択ダイアログサービス</param>
        void WorkflowSelected(ISelectWorkflowTemplateDialogService dialogService, WorkflowActionType actionType);

        /// <summary>
        /// ワークフロー選択キャンセル時の通知
        /// </summary>
        /// <param name="dialogService">ワークフロー選択ダイアログサービス</param>
        void WorkflowSelectionCanceled(ISelectWorkflowTemplateDialogService dialogService);
    }

    /// <summary>
    /// ワークフロー案内ダイアログ表示サービス
    /// </summary>
    public interface IWorkflowGuidanceDialogService
    {
        /// <summary>
        /// Show guide dialog.
        /// </summary>
        /// <param name="listener">Listener</param>
        /// <param name="canControlShowNextTime">Can control show next time.</param>
        /// <param name="canCreateWorkflow">workflow作成するパーミッションを持っているかどうか</param>
        void Show(IWorkflowGuidanceDialogListener listener, bool canControlShowNextTime, bool canCreateWorkflow);

        /// <summary>
        /// Get listener.
        /// </summary>
        /// <returns>Listener</returns>
        IWorkflowGuidanceDialogListener GetListener();

        /// <summary>
        /// Hide dialog.
        /// </summary>
        void Dismiss();
    }

    /// <summary>
    /// ワークフローガイダンス結果を通知するインターフェイス
    /// </summary>
    public interface IWorkflowGuidanceDialogListener
    {
        /// <summary>
        /// ガイダンス画面終了通知
        /// </summary>
        void Finished(IWorkflowGuidanceDialogService service);

        /// <summary>
        /// 新規ワークフロー作成選択時通知
        /// </summary>
        void CreationSelected(IWorkflowGuidanceDialogService service);
    }

    /// <summary>
    /// ScanDetailSetting画面で開くダイアログ用のサービス
    /// </summary>
    public interface IScanDetailSettingDialogService
    {
        /// <summary>
        /// ScanDetailSettingダイアログを表示
        /// </summary>
        /// <param name="listener">イベント通知先</param>
        /// <param name="devInfo">デバイス能力情報</param>
        /// <param name="scanCapability">スキャン時の能力情報</param>
        /// <param name="mode">ScanAction/Workflowモード</param>
        void Show(IScanDetailSettingDialogListener listener, DeviceInfoCapability devInfo, ScanCapability scanCapability, WorkflowMode mode);

        /// <summary>
        /// 現在登録されているイベント通知用リスナーを返す
        /// </summary>
        /// <returns></returns>
        IScanDetailSettingDialogListener GetListener();

        /// <summary>
        /// 表示中のダイアログを閉じる
        /// </summary>
        void Dismiss();
    }

    /// <summary>
    /// ScanDetailSettingダイアログで発生するイベントの通知を受け取る時に実装するインターフェース
    /// </summary>
    public interface IScanDetailSettingDialogListener
    {
        /// <summary>
        /// 設定を完了して設定詳細ダイアログを非表示化する時に呼ばれる
        /// </summary>
        /// <param name="service">ScanDetailSettingダイアログのサービス</param>
        void SettingFinished(IScanDetailSettingDialogService service);

        /// <summary>
        /// 設定詳細ダイアログをキャンセルを原因で非表示化する時に呼ばれる
        /// </summary>
        /// <param name="service">ScanDetailSettingダイアログのサービス</param>
        void SettingCanceled(IScanDetailSettingDialogService service);
    }

    /// <summary>
    /// FileActionSettingダイアログサービスのインターフェース
    /// </summary>
    public interface IWorkflowFileActionSettingDialogService
    {
        /// <summary>
        /// ファイルアクション設定ダイアログを表示
        /// </summary>
        /// <param name="listener">イベント通知先</param>
        /// <param name="settingContainer">ファイルアクション画面で行われている設定内容</param>
        /// <param name="capability">スキャンサービスの能力情報</param>
        /// <param name="mode">WorkflowViewが開かれた動機。表示内容に影響を与える</param>
        /// <param name="scanMode">どの画面でこのダイアログが表示されようとしているのか</param>
        void Show(IWorkflowFileActionSettingDialogListener listener, FileActionSettingContainer settingContainer, ScanCapability capability, WorkflowMode mode, ScanMode scanMode = ScanMode.Workflow);

        /// <summary>
        /// 登録されているイベントのアクセス窓口オブジェクトを返す
        /// </summary>
        /// <returns>イベントリスナーオブジェクト</returns>
        IWorkflowFileActionSettingDialogListener GetListener();

        /// <summary>
        /// ダイアログを閉じる。
        /// </summary>
        void Dismiss();
    }

    /// <summary>
    /// FileActionSettingダイアログで発生する事象を受け取るためのインターフェース
    /// </summary>
    public interface IWorkflowFileActionSettingDialogListener
    {
        /// <summary>
        /// FileActionSetting画面が設定完了で終了した時に実行される
        /// </summary>
        /// <param name="service">ダイアログを表示したオブジェクト</param>
        /// <param name="settingContainer">FileActionSettingのダイアログで行われた設定内容。</param>
        void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer);
    }

    /// <summary>
    /// ScanKey設定ダイアログに関するサービスのinterface
    /// </summary>
    public interface IScanKeySettingDialogService
    {
        /// <summary>
        /// ScanKey詳細設定ダイアログを表示する処理. 
        /// </summary>
        /// <param name="context">デバイスコンテキスト</param>
        void Show(DeviceContext context);

        /// <summary>
        /// ScanKey詳細設定ダイアログを非表示にする処理.
        /// </summary>
        void Dismiss();

        /// <summary>
        /// Returns one display entry per scan key for the given device context. The element type
        /// resolves, through the using alias at the top of this file, to the
        /// ScanKeySettingDisplayInfo in Elravo.UI.Core.Services, so implementations must build and
        /// return that type. When this is called after OnSettingFinished, pass the DeviceContext
        /// fetched again by the caller. The event's own description says its arguments still hold
        /// the values from before the change, so reusing the context given to Show would show the
        /// old settings.
        /// </summary>
        List<ScanKeySettingDisplayInfo> GetScanKeySettingDisplayInfoList(DeviceContext context);

        /// <summary>
        /// Returns the push workflow display information for the given device context. The same
        /// rule applies as for the scan key list: after OnSettingFinished, hand in the freshly
        /// fetched DeviceContext, not the one the dialog was opened with. Otherwise the result
        /// reflects the state from before the settings were changed.
        /// </summary>
        PushWorkflowDisplayInfo GetPushWorkflowDisplayInfo(DeviceContext context);

        /// <summary>
        /// ScanKey設定ダイアログで設定完了ボタンを押した際に通知する。
        /// 引数には設定前の値が入るため、通知して呼び出し元でDeviceContextをもう一度呼び出す必要がある。
        /// プロパティから呼び出すにはDeviceContextがnullになる設計が必要だった為
        /// </summary>
        event EventHandler OnSettingFinished;
    }

    /// <summary>
    /// PushScanをScanKeyに設定する詳細設定Viewのdialog serviceのinterface
    /// </summary>
    public interface IPushScanSettingDialogService
    {
        /// <summary>
        /// Show PushScan setting dialog.
        /// </summary>
        /// <param name="deviceContext">device context</param>
        /// <param name="scanKeyType">ScanKey type</param>
        void Show(DeviceContext deviceContext, ScanKeyType scanKeyType);

        /// <summary>
        /// Hide dialog.
        /// </summary>
        void Dismiss();
    }
    #endregion

    #region ファイル

    /// <summary>
    /// スキャンのファイル名を生成するサービス
    /// </summary>
    public interface IScanFileNameService
    {
        /// <summary>
        /// 接頭辞テンプレートを元に、時刻情報やシリアルナンバーで埋めたスキャン用のファイル名を生成して返す
        /// </summary>
        /// <param name="prefix">拡張子無しのファイル名</param>
        /// <param name="dt">時刻情報</param>
        /// <param name="ext">拡張子文字列</param>
        /// <param name="index">シリアルナンバー</param>
        /// <returns></returns>
        string GetFileName(string prefix, DateTime? dt, string ext, uint? index = null);

        /// <summary>
        /// 接頭辞テンプレートを元に、時刻情報やシリアルナンバーで埋めた 
        /// PDF ファイル作成時のスキャン用のファイル名を生成して返す
        /// その際の、シリアルナンバーを原稿枚数から計算して求める。
        /// </summary>
        /// <param name="prefix">拡張子無しのファイル名</param>
        /// <param name="dt">スキャンを始めた時刻</param>
        /// <param name="ext">拡張子文字列</param>
        /// <param name="count">PDF ファイル名を作る時の最初のページ(値は 1 から始まる)</param>
        /// <param name="index">シリアルナンバー</param>
        /// <returns></returns>
        string GetOtherFileName(string prefix, DateTime? dt, string ext, uint count, uint? index = null);
    }

    /// <summary>
    /// ファイルタイプの取得に関するサービス
    /// </summary>
    public interface IScanFileTypeService
    {
        /// <summary>
        /// スキャンファイル形式一覧を取得する
        /// </summary>
        List<Elravo.UI.Core.ValueObjects.FileType> GetScanFileTypeList();

        /// <summary>
        /// スキャン能力情報を元にスキャンファイル一覧を取得する
        /// </summary>
        /// <param name="scanCapability">スキャンが持つ能力情報</param>
        List<Elravo.UI.Core.ValueObjects.FileType> GetScanFileTypeList(ScanCapability scanCapability);

        /// <summary>
        /// PushScanで指定されたScanKeyのタイプを元にスキャン一覧を取得する。
        /// </summary>
        /// <param name="scanKeyType">ScanKeyのタイプ</param>
        List<Elravo.UI.Core.ValueObjects.FileType> GetScanFileTypeList(ScanKeyType scanKeyType);
    }

    /// <summary>
    /// シェルの起動を行う機能を提供する為のサービスインターフェース
    /// </summary>
    public interface IProcessService
    {
        /// <summary>
        /// 指定したファイルを起動する
        /// </summary>
        /// <param name="filePath">ファイル名</param>
        /// <param name="arguments">引数</param>
        /// <returns>指定したファイルが起動できるかどうか</returns>
        bool Start(string filePath, string arguments);
    }

    /// <summary>
    /// ファイル形式指定可能一覧を返すサービスのインターフェース
    /// </summary>
    public interface ISupportFileTypeFilterService
    {
        /// <summary>
        /// 引数で上書きされたフィルタを元に、引数の対象の中から同じものを抜き出して返す
        /// </summary>
        /// <param name="filter">フィルタ設定</param>
        /// <param name="listFileTypes">検索対象</param>
        /// <returns></returns>
        List<Elravo.Common.Descriptor.Element.FileType> ExtractSupportFileTypes(SupportFileTypeFilter filter, List<Elravo.Common.Descriptor.Element.FileType> listFileTypes);
    }

    /// <summary>
    /// ショートカット機能の一覧を取得する
    /// </summary>
    public interface IShortcutListService
    {
        /// <summary>
        /// ショートカット機能の一覧を取得する
        /// </summary>
        /// <param name="printSource">印刷対象</param>
        /// <returns>一覧</returns>
        List<ShortcutInfo> GetShortcutFolderList(PrintSource printSource);

        /// <summary>
        /// ショートカット機能の一覧を取得する ドライブの一覧だけ
        /// </summary>
        /// <returns>一覧</returns>
        List<ShortcutInfo> GetShortcutDriveList();

        /// <summary>
        /// ショートカット機能の一覧を取得する ドキュメントフォルダ
        /// </summary>
        /// <returns>一覧</returns>
        ShortcutInfo GetDocumentFolder();

        /// <summary>
        /// 生成可能なショートカット項目なのか調べ返す
        /// </summary>
        /// <param name="shotrcutInfo">チェック対象</param>
        /// <returns>true: 可能, false: 不可能</returns>
        bool IsReady(ShortcutInfo shotrcutInfo);

        /// <summary>
        /// 引数で渡されたパスを表示文字列に変換して返す
        /// </summary>
        /// <param name="path">変換対象</param>
        /// <returns>表示場面への描画内容</returns>
        string GetDisplayDirectoryName(IDirectory path);

        /// <summary>
        /// ショートカット分割関連を考慮せずに文字列を生成して返すメソッド
        /// </summary>
        /// <param name="path">IDirectory オブジェクト</param>
        string GetDisplayDirectoryNameWithoutShortcutConvert(IDirectory path);
    }

    /// <summary>
    /// ショートカット機能のタイプ
    /// </summary>
    public enum ShortcutType
    {
        /// <summary>
        /// Document folder
        /// </summary>
        Document,
        /// <summary>
        /// Picture folder
        /// </summary>
        Picture,
        /// <summary>
        /// Desktop folder
        /// </summary>
        Desktop,
        /// <summary>
        /// HD
        /// </summary>
        FixedDrive,
        /// <summary>
        /// CDROM
        /// </summary>
        CDRomDrive,
        /// <summary>
        /// USB
        /// </summary>
        RemovableDrive,
        /// <summary>
        /// Network Drive
        /// </summary>
        NetworkDrive,
        /// <summary>
        /// DropBox
        /// </summary>
        DropBox,
        /// <summary>
        /// G-Drive
        /// </summary>
        GoogleDrive,
        /// <summary>
        /// One-Drive
        /// </summary>
        OneDrive
    }

    #endregion

    /// <summary>
    /// WebBrowserに於けるServiceのInterface定義
    /// </summary>
    public interface IWebBrowserService
    {
        /// <summary>
        /// Urlを元にWebBrowserを開く
        /// </summary>
        /// <param name="uri"></param>
        void Open(string uri);
    }
#pragma warning restore IDE1006 // 命名スタイル
}
