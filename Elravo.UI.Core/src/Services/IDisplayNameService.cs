/*
 * Maps settings, states and options to the text shown in the UI, mostly through Get overloads
 * chosen by argument type. Media, document and copy paper sizes take an ILocalizeService alongside
 * the value. A parallel set of GetAutomationID methods returns identifiers for the same scan
 * values. Other methods build fixed-setting messages from flags describing what the device can do.
 * Workflow guidance titles and messages are keyed by the dialog's page or content type.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using WorkflowHandling = Elravo.UI.Core.ValueObjects.WorkflowHandling;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.Services
{
    public interface IDisplayNameService
    {
        /// <summary>
        /// Each Get overload is picked at compile time by the static type of its argument, so a
        /// value cast to a different enum selects a different overload.
        /// </summary>
        string Get(Function function);

        string Get(PrintMediaType mediaType);

        /// <summary>
        /// Unlike most Get overloads, this one and the other size overloads below require an
        /// ILocalizeService argument.
        /// </summary>
        string Get(MediaSize mediaSize, ILocalizeService localizeService);
        /// <summary>
        /// Borderless takes a plain bool, so it is named separately instead of being a Get
        /// overload.
        /// </summary>
        string GetBorderless(bool borderless);
        string Get(LayoutType layoutType);
        string Get(Duplex duplex);
        string GetCardSlotDuplexON();
        string Get(PrintColor printColorType);
        string Get(PrintQualityType printQualityType);
        string Get(SettingType settingType);

        string Get(Pages page);

        string Get(ScanAction action);

        string Get(ScanActionMulti actionMulti);

        string Get(MacroPreset macroPreset);

        /// <summary>
        /// FileType here is the UI value-object type aliased at the top of the file, not any other
        /// FileType in the imported namespaces.
        /// </summary>
        string Get(FileType fileType);

        string Get(UIDocumentSize documentSize, ILocalizeService localizeService);

        string Get(ScanColorType scanColorType);
        string Get(DeviceSelectState deviceSelectState);

        string Get(DialogType dialogType);

        string Get(InformationCategory informationCategory);

        string Get(InformationType informationType);

        string Get(Resolution resolution);
        string Get(FileSaveSplit split);

        /// <summary>
        /// The OCR language methods all take the same language ID string. This one returns a name,
        /// the next a translated form, and the third the full English name.
        /// </summary>
        string GetOCRLanguage(string languageID);
        string GetTranslatedOCRLanguage(string languageID);

        string GetOCRLanguageFullNameOfEnglish(string languageID);

        string Get(AdvancedScanSettingCategory advancedScanSettingCategory);

        /// <summary>
        /// Automation IDs cover the same scan value types as the display names, giving each option
        /// an identifier separate from its shown text.
        /// </summary>
        string GetAutomationID(AdvancedScanSettingCategory advancedScanSettingCategory);
        string GetAutomationID(UIDocumentSize documentSize);
        string GetAutomationID(ScanColorType scanColorType);
        string GetAutomationID(Resolution resolution);
        string GetAutomationID(Duplex duplex);

        string GetAutomationID(ScanAction action);
        string GetAutomationID(ScanActionMulti actionMulti);
        string GetAutomationID(FileType fileType);

        /// <summary>
        /// 消耗品ラベル表示を取得
        /// </summary>
        string GetSupplyCartridgeLabel(DeviceInfoCapability.Types.DeviceCategory category);

        string Get(PDFCompatibility compatibility);

        string Get(TiffCompressionType type);

        /// <summary>
        /// This overload takes the nested FileActionSetting.Types enum, the same type
        /// IDefaultDirectoryService.GetPath and the default file-action setting take.
        /// </summary>
        string Get(FileActionSetting.Types.FileActionType type);

        /// <summary>
        /// Gives the displayed text for a true or false workflow parameter.
        /// </summary>
        string GetWorkFlowBooleanParam(bool param);

        /// <summary>
        /// ADS4のPlasticCardの固定設定メッセージを取得する
        /// </summary>
        /// <param name="canCompletion1To2">完了に1➔2を設定できるかどうか</param>
        string GetADFPlasticCardFixedSetting(bool canCompletion1To2);

        /// <summary>
        /// カードスロットのPlasticCardの固定設定メッセージを取得する
        /// </summary>
        /// <param name="canCompletion1To2">完了に1➔2を設定できるかどうか</param>
        string GetCardSlotPlasticCardFixedSetting(bool canMultiFeedDetection, bool canCompletion1To2);

        /// <summary>
        /// WorkflowHandling is aliased to the UI value-object type. GetWorkflowActionButtonName
        /// gives a separate text for the same action value.
        /// </summary>
        string Get(WorkflowHandling.WorkflowActionType type);
        string GetWorkflowActionButtonName(WorkflowHandling.WorkflowActionType type);

        /// <summary>The prefix of a registered scan button's name ("Button" in "Button 3").</summary>
        string GetButtonRegistration();
        string Get(CloudServiceType serviceType);
        /// <summary>
        /// The rotation degree uses the enum nested in ScanAdvancedOption.Types.
        /// </summary>
        string Get(ScanAdvancedOption.Types.RotateDegree degree);

        /// <summary>
        /// ADS-4のLetter/Legalの固定設定メッセージを取得する
        /// </summary>
        /// <param name="unavailableEdgeCutAndAutoSize">原稿サイズ自動認識と縁消しスキャン</param>
        /// <param name="canCarrieSheet">キャリアシート</param>
        /// <param name="canPlasticCard">厚紙・プラスチックカード</param>
        /// <param name="canDetectPageEnd">原稿終了検知</param>
        /// <param name="canCutEdge">原稿サイズで縁を消す</param>
        /// <param name="canCompletion1To2">完了に1➔2を設定できるかどうか</param>
        string GetLetterLegalMixFixedSetting(bool unavailableEdgeCutAndAutoSize, bool canCarrieSheet, bool canPlasticCard, bool canDetectPageEnd, bool canCutEdge, bool canCompletion1To2);

        /// <summary>
        /// Guidance dialog text is split into a title and a message, keyed by page here and by
        /// content type below.
        /// </summary>
        string GetTitle(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage page);
        string GetMessage(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage page);

        string GetTitle(WorkflowGuidanceDialogViewModel.ContentType contentType);
        string GetMessage(WorkflowGuidanceDialogViewModel.ContentType contentType);

        string GetAdditionalSoftwareMessage();
        string GetConfirmAdditionalSoftwareMessage();

        #region Copy

        /// <summary>
        /// In the copy section, the layout overload also needs its orientation, and paper size
        /// scale and paper size take an ILocalizeService.
        /// </summary>
        string Get(CopyColorMode colorMode);
        string Get(CopyLayout pagelayout, CopyLayoutOrientation layoutOrientation);
        string Get(CopyEnlargeReduceType enlargeReduce);
        string Get(CopyPaperSizeScale paperSizeScale, ILocalizeService localizeService);
        string Get(CopyRemoveBackgroundMono removeBackgroundMono);
        string Get(CopyRemoveBackgroundColor removeBackgroundColor);
        string Get(CopySelection5 density);
        string Get(CopyQuality quality);
        string Get(CopyPaperType paperType);
        string Get(CopyPaperSize paperSize, ILocalizeService localizeService);
        /// <summary>
        /// PresetSettingType is the enum whose ManufacturingRecommendation member is the default
        /// preset in IDefaultSettingService's scan settings.
        /// </summary>
        string Get(PresetSettingType presetSettingType);
        /// <summary>
        /// Keyed by device category, like GetMachineSettingButtonIcon in IDisplayIconService.
        /// </summary>
        string GetMachineSettingButtonTitle(DeviceInfoCapability.Types.DeviceCategory category);

        string GetElravoTwoinoneON();

        string GetSeparationTypeName(SeparationType type);

        #endregion
    }
}
