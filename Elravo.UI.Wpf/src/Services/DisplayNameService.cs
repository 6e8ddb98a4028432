/*
 * Maps print, scan, copy, workflow and device values to the text the UI shows. The labels come
 * from Resources, except for a few literal strings (file type names, PDF/A levels, density steps),
 * names from CultureInfo, and enum names used as automation IDs. Overloads whose labels depend on
 * the region take an ILocalizeService and ask it in one of two ways: the private IsInchNotation
 * check on GetCurrentRegion(), or localizeService.IsInchNotationArea(). The class has no fields,
 * so every call reads the resources fresh and no call order matters. The fixed-setting builders
 * join "name: value" lines with Environment.NewLine.
 */
using System;
using Elravo.Common.Descriptor.Application;
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using static Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Properties;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// Maps enum values and settings to the localized text shown in the UI, reading every string
    /// from Resources. Unmapped values return an empty string from most overloads, but some return
    /// null (OCR language, cartridge label, TIFF compression, workflow action, cloud service,
    /// rotation), so callers must handle both.
    /// </summary>
    public class DisplayNameService : IDisplayNameService
    {
        /// <summary>
        /// 触码。功能
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        public string Get(Function function)
        {
            // Starts empty, so any value without an assignment below returns "". That includes
            // Copy, AccountSettingDevice and any Function value not listed.
            var text = "";
            switch (function)
            {
                // Print and Scan get their "start process" function labels. The Scan resource is
                // also returned for WorkflowActionType.Scan in the workflow action overload, so
                // both places show the same text.
                case Function.Print:
                    text = Resources.PRT_START_PRINT_PROCESS_FUNCTION;
                    break;
                case Function.Scan:
                    text = Resources.SCN_START_SCAN_PROCESS_FUNCTION;
                    break;
                // Copy and AccountSettingDevice only break and assign nothing, so they return the
                // empty initial text just like unlisted values.
                case Function.Copy:
                    break;
                case Function.AccountSettingDevice:
                    break;
            }
            return text;
        }

        /// <summary>
        /// 触码。用紙タイプ
        /// </summary>
        /// <param name="mediaType"></param>
        /// <returns></returns>
        public string Get(PrintMediaType mediaType)
        {
            // Starts empty, so a media type with no case below returns "". The Plain and Inkjet
            // resources are also used by the copy paper type overload, so editing them changes
            // both screens.
            var text = "";
            switch (mediaType)
            {
                case PrintMediaType.Plain:
                    text = Resources.PRT_MEDIA_TYPE_PLAIN;
                    break;
                case PrintMediaType.Inkjet:
                    text = Resources.PRT_MEDIA_TYPE_INKJET;
                    break;
                case PrintMediaType.Glossy:
                    text = Resources.PRT_MEDIA_TYPE_GLOSSY;
                    break;
            }
            return text;
        }

        /// <summary>
        /// 触码。用紙サイズ
        /// </summary>
        /// <param name="mediaSize"></param>
        /// <param name="localizeService"></param>
        /// <returns></returns>
        public string Get(MediaSize mediaSize, ILocalizeService localizeService)
        {
            // Only the three photo sizes below call localizeService. Every other size returns
            // without touching it, so a null localizeService throws NullReferenceException only
            // for SizeL, LayoutL and LayoutLL.
            var text = "";
            switch (mediaSize)
            {
                // SizeL shows the 4x6 label. For example, a current region equal to Region.US
                // picks PRT_PAPER_SIZE_4x6_INCH, and any other region picks PRT_PAPER_SIZE_4x6.
                case MediaSize.SizeL:
                    // This call's result is discarded. The next line calls GetCurrentRegion again
                    // and uses that value.
                    localizeService.GetCurrentRegion();
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        text = Resources.PRT_PAPER_SIZE_4x6_INCH;
                    }
                    else
                    {
                        text = Resources.PRT_PAPER_SIZE_4x6;
                    }
                    break;
                // LayoutL uses the photo L label, and LayoutLL below uses the photo 2L label. Each
                // has an inch and a metric version, chosen by the same region check as SizeL.
                case MediaSize.LayoutL:
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        text = Resources.PRT_PAPER_SIZE_PHOTO_L_INCH;
                    }
                    else
                    {
                        text = Resources.PRT_PAPER_SIZE_PHOTO_L;
                    }
                    break;
                case MediaSize.LayoutLL:
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        text = Resources.PRT_PAPER_SIZE_PHOTO_2L_INCH;
                    }
                    else
                    {
                        text = Resources.PRT_PAPER_SIZE_PHOTO_2L;
                    }
                    break;
                // Postcard always shows the Hagaki label. Unlike the photo sizes it has no inch
                // variant and does not look at the region.
                case MediaSize.Postcard:
                    text = Resources.PRT_PAPER_SIZE_HAGAKI;
                    break;
                // The sheet sizes from here down have one label each, whatever the region.
                case MediaSize.SizeA4:
                    text = Resources.PRT_PAPER_SIZE_A4;
                    break;
                case MediaSize.SizeB5:
                    text = Resources.PRT_PAPER_SIZE_B5;
                    break;
                case MediaSize.Letter:
                    text = Resources.PRT_PAPER_SIZE_LETTER;
                    break;
                case MediaSize.Legal:
                    text = Resources.PRT_PAPER_SIZE_LEGAL;
                    break;
                case MediaSize.SizeA3:
                    text = Resources.PRT_PAPER_SIZE_A3;
                    break;
                case MediaSize.SizeB4:
                    text = Resources.PRT_PAPER_SIZE_B4;
                    break;
                case MediaSize.Ledger:
                    text = Resources.PRT_PAPER_SIZE_LEDGER;
                    break;
                case MediaSize.MexicoLegal:
                    text = Resources.PRT_PAPER_SIZE_MEXICO_LEGAL;
                    break;
                case MediaSize.IndiaLegal:
                    text = Resources.PRT_PAPER_SIZE_INDIA_LEGAL;
                    break;
                case MediaSize.SizeA5:
                    text = Resources.PRT_PAPER_SIZE_A5;
                    break;
                case MediaSize.HalfLetter:
                    text = Resources.PRT_PAPER_SIZE_HALF_LETTER;
                    break;
            }
            // Sizes not listed in the switch leave text as "", so the caller gets an empty string
            // and not null.
            return text;
        }

        /// <summary>
        /// Only the US and Canada regions use inch notation. Every other region, including an empty
        /// or null one, gets the metric label.
        /// </summary>
        private bool IsInchNotation(string region)
        {
            // The comparison uses string ==, which is ordinal and case-sensitive. A region string
            // that matches Region.US except in letter case counts as metric.
            if (region == Region.US || region == Region.Canada)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 触码。フチなし印刷
        /// </summary>
        /// <param name="borderless"></param>
        /// <returns></returns>
        public string GetBorderless(bool borderless)
        {
            // Both branches below assign a label, so the empty initial value is never returned
            // here.
            var text = "";
            if (borderless)
            {
                text = Resources.PRT_BORDERLESS_PRINT_ON;
            }
            else
            {
                text = Resources.PRT_BORDERLESS_PRINT_OFF;
            }
            return text;
        }


        /// <summary>
        /// WorkFlowのパラメータ表示。
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string GetWorkFlowBooleanParam(bool param)
        {
            // True shows the On label, while false shows an empty string instead of an Off label,
            // so off parameters appear blank.
            if (param == true)
            {
                return Resources.WFL_SETTING_ON;
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// 触码。レイアウトタイプ
        /// </summary>
        /// <param name="layoutType"></param>
        /// <returns></returns>
        public string Get(LayoutType layoutType)
        {
            // Starts empty, so only OneInOne, TwoInOne and FourInOne produce a label and every
            // other layout returns "".
            var text = "";
            switch (layoutType)
            {
                case LayoutType.OneInOne:
                    text = Resources.PRT_LAYOUT_1in1;
                    break;
                case LayoutType.TwoInOne:
                    text = Resources.PRT_LAYOUT_2in1;
                    break;
                case LayoutType.FourInOne:
                    text = Resources.PRT_LAYOUT_4in1;
                    break;
            }
            return text;
        }

        /// <summary>
        /// 触码。両面印刷(とじ方向)
        /// </summary>
        /// <param name="duplex"></param>
        /// <returns></returns>
        public string Get(Duplex duplex)
        {
            // Off has its own resource label here. This differs from GetWorkFlowBooleanParam,
            // where the off state shows as an empty string.
            var text = "";
            switch (duplex)
            {
                case Duplex.Off:
                    text = Resources.PRT_DUPLEX_OFF;
                    break;
                case Duplex.LongEdge:
                    text = Resources.PRT_DUPLEX_LONG_EDGE;
                    break;
                case Duplex.ShortEdge:
                    text = Resources.PRT_DUPLEX_SHORT_EDGE;
                    break;
            }
            return text;
        }

        /// <summary>
        /// AdvancedPrintPageのダブルポケットON
        /// </summary>
        /// <returns></returns>
        public string GetCardSlotDuplexON()
        {
            // Returns the shared generic On label. GetElravoTwoinoneON and the On values inside
            // the fixed-setting texts use the same APP_ON resource, so editing it changes all of
            // them.
            return Resources.APP_ON;
        }

        /// <summary>
        /// 触码。カラー設定
        /// </summary>
        /// <param name="printColorType"></param>
        /// <returns></returns>
        public string Get(PrintColor printColorType)
        {
            // The Mono and Color resources are the same ones used by Get(CopyColorMode), so print
            // and copy show identical color labels.
            var text = "";
            switch (printColorType)
            {
                case PrintColor.Mono:
                    text = Resources.PRT_COLO_TYPE_MONO;
                    break;
                case PrintColor.Color:
                    text = Resources.PRT_COLO_TYPE_COLOR;
                    break;
            }
            return text;
        }

        /// <summary>
        /// 触码。印刷品質
        /// </summary>
        /// <param name="printQualityType"></param>
        /// <returns></returns>
        public string Get(PrintQualityType printQualityType)
        {
            // Five quality levels have labels. Any other PrintQualityType value returns the empty
            // initial text.
            var text = "";
            switch (printQualityType)
            {
                case PrintQualityType.Fast:
                    text = Resources.PRT_QUALITY_FAST;
                    break;
                case PrintQualityType.Normal:
                    text = Resources.PRT_QUALITY_NORMAL;
                    break;
                case PrintQualityType.High:
                    text = Resources.PRT_QUALITY_HIGH;
                    break;
                case PrintQualityType.Photo:
                    text = Resources.PRT_QUALITY_PHOTO;
                    break;
                case PrintQualityType.Eco:
                    text = Resources.PRT_QUALITY_ECO;
                    break;
            }
            return text;
        }

        /// <summary>
        /// 設定名
        /// </summary>
        /// <param name="settingType"></param>
        /// <returns></returns>
        public string Get(SettingType settingType)
        {
            // Returns the heading of a setting, not its value. Each case returns directly, and
            // unlisted types reach the default "" case.
            switch (settingType)
            {
                case SettingType.Print_BorderlessPrint:
                    return Resources.PRT_BORDERLESS_PRINT;

                // Print_ColorType and PRT_COPY_COLORTYPE further down both return PRT_COLO_TYPE,
                // so the print and copy color headings share one resource.
                case SettingType.Print_ColorType:
                    return Resources.PRT_COLO_TYPE;

                case SettingType.PrintDuplex:
                    return Resources.PRT_DUPLEX;

                case SettingType.Print_LayoutType:
                    return Resources.PRT_LAYOUT;

                case SettingType.PrintMediaType:
                    return Resources.PRT_MEDIA_TYPE;

                case SettingType.Print_MediaSize:
                    return Resources.PRT_PAPER_SIZE;

                case SettingType.Print_PrintQuality:
                    return Resources.PRT_QUALITY;

                case SettingType.ScanDocumentSize:
                    return Resources.SCN_DOCUMENT_SIZE;

                case SettingType.ScanColorType:
                    return Resources.SCN_COLOR_SETTING;

                case SettingType.ScanDuplex:
                    return Resources.SCN_DUPLEX;

                case SettingType.ScanResolution:
                    return Resources.SCN_RESOLUTION;

                // Scan_FileFormat is labelled with the file name resource. Scan_FileType below has
                // its own file type resource.
                case SettingType.Scan_FileFormat:
                    return Resources.SCN_FILE_NAME;

                case SettingType.Scan_OutputFolder:
                    return Resources.SCN_SAVE_PLACE;

                case SettingType.Scan_FileType:
                    return Resources.SCN_FILE_TYPE;

                case SettingType.Scan_SearchablePdf:
                    return Resources.SCN_SEARCHABLE_PDF;

                case SettingType.Scan_HighCompressionPdf:
                    return Resources.SCN_HIGH_COMPRESSION_PDF;

                case SettingType.Scan_PdfPassword:
                    return Resources.SCN_PASSWORD_PDF;

                case SettingType.Scan_CompressImage:
                    return Resources.SCN_COMPRESS_IMAGE;

                case SettingType.Scan_Split:
                    return Resources.SCN_PAGE_SPLIT;

                case SettingType.Scan_TiffCompressionType:
                    return Resources.SCN_COMPRESSION_TYPE;

                case SettingType.Scan_PlasticCardMode:
                    return Resources.SCN_PLASTIC_CARD_MODE;

                case SettingType.Scan_CarrierSheetMode:
                    return Resources.SCN_CARRIER_SHEET_MODE;

                case SettingType.Scan_TwoInOne:
                    return Resources.SCN_2IN1;

                case SettingType.Scan_LetterLegalMix:
                    return Resources.SCN_LETTER_LEGAL_MIX_FUNCTION;

                case SettingType.PRT_COPY_COLORTYPE:
                    return Resources.PRT_COLO_TYPE;

                // PRT_COPY_QULITY returns the PRT_COPY resource. CPY_COPY_QUALITY further down
                // returns CPY_QUALITY, so these two setting types give different headings.
                case SettingType.PRT_COPY_QULITY:
                    return Resources.PRT_COPY;

                case SettingType.CPY_COPY_LAYOUT:
                    return Resources.CPY_LAYOUT;

                case SettingType.CPY_COPY_FIXED_MAGNIFICATION:
                    return Resources.CPY_FIXED_MAGNIFICATION;

                case SettingType.CPY_COPY_REMOVE_BACKGROUND_MONO:
                    return Resources.CPY_REMOVE_BACKGROUND_MONO;

                case SettingType.CPY_COPY_REMOVE_BACKGROUND_COLOR:
                    return Resources.CPY_REMOVE_BACKGROUND_COLOR;

                case SettingType.CPY_COPY_DENSITY:
                    return Resources.CPY_DENSITY;

                case SettingType.CPY_COPY_QUALITY:
                    return Resources.CPY_QUALITY;

                case SettingType.CPY_COPY_PAPER_TYPE:
                    return Resources.CPY_PAPER_TYPE;

                case SettingType.CPY_COPY_PAPERSIZE:
                    return Resources.CPY_PAPER_SIZE;

                // Any SettingType not listed returns an empty heading and not null.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 触码。ウィンドウタイトルなどに使われるページ名
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public string Get(Pages page)
        {
            // Returns the text used as a page's window title. Pages not listed return "", so the
            // window title is blank.
            switch (page)
            {
                case Pages.PhotoPrintPage:
                    return Resources.PRT_PHOTO_PRINT_WINDOWTITLE;

                case Pages.DocumentPrintPage:
                    return Resources.PRT_DOCUMENT_PRINT_WINDOWTITLE;

                case Pages.PrintPreviewPage:
                    return Resources.PRT_PRINT_PREVIEW_WINDOWTITLE;

                case Pages.ScanPage:
                    return Resources.SCN_SCAN_WINDOWTITLE;

                case Pages.ScanPreviewPage:
                    return Resources.SCN_SCAN_PREVIEW_WINDOWTITLE;

                case Pages.InformationPage:
                    return Resources.INF_INFORMATION_WINDOWTITLE;

                // HardCopyPage uses the copy "start process" function text, not a WINDOWTITLE
                // resource like the other pages.
                case Pages.HardCopyPage:
                    return Resources.CPY_START_COPY_PROCESS_FUNCTION;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 触码/ 出力先
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public string Get(ScanAction action)
        {
            // SavePdf is labelled with the save-to-PC function text. These action labels are the
            // same resources returned for the matching WorkflowActionType values, so both lists
            // stay in step.
            switch (action)
            {
                case ScanAction.SavePdf:
                    return Resources.SCN_SAVE_TO_PC_FUNCTION;

                case ScanAction.Edit:
                    return Resources.SCN_OPEN_IN_APPLICATION_FUNCTION;

                case ScanAction.AttachToEmail:
                    return Resources.SCN_ATTACH_TO_EMAIL_AND_SEND;

                case ScanAction.SaveCloud:
                    return Resources.SCN_SCAN_TO_CLOUD_FUNCTION;

                case ScanAction.SaveSharePoint:
                    return Resources.SCN_SAVE_TO_SHAREPOINT_FUNCTION;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 触码。ファイル名マクロプリセット
        /// </summary>
        /// <param name="macroPreset"></param>
        /// <returns></returns>
        public string Get(MacroPreset macroPreset)
        {
            // Gives the label for each file name macro. Count and TotalCount map to the per-page
            // and total page count labels.
            switch (macroPreset)
            {
                case MacroPreset.Year:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_YEAR;

                case MacroPreset.Month:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_MONTH;

                case MacroPreset.Date:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_DATE;

                case MacroPreset.Hour:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_HOUR;

                case MacroPreset.Minute:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_MINUTE;

                case MacroPreset.Second:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_SECOND;

                case MacroPreset.Count:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_PAGE_COUNT;

                case MacroPreset.TotalCount:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_TOTAL_PAGE_COUNT;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 触码。ファイルタイプ
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public string Get(FileType fileType)
        {
            // These names are literal strings and not from Resources, so they read the same in
            // every UI language. For example, Bmp shows "Bitmap" and not its enum name.
            switch (fileType)
            {
                case FileType.Bmp:
                    return "Bitmap";

                case FileType.Jpeg:
                    return "JPEG";

                case FileType.Tiff:
                    return "TIFF";

                case FileType.Png:
                    return "PNG";

                case FileType.Gif:
                    return "GIF";

                case FileType.Xps:
                    return "XPS";

                case FileType.Pdf:
                    return "PDF";

                // Pdfa shows "PDF/A" as the file type. The part and conformance level are shown
                // separately by Get(PDFCompatibility).
                case FileType.Pdfa:
                    return "PDF/A";

                case FileType.Msword:
                    return "MS Word";

                case FileType.Excel:
                    return "MS Excel";

                case FileType.Powerpoint:
                    return "MS PowerPoint";

                case FileType.Text:
                    return "Text";

                case FileType.Rtf:
                    return "RTF";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 触码。原稿サイズ
        /// </summary>
        /// <param name="documentSize"></param>
        /// <param name="localizeService"></param>
        /// <returns></returns>
        public string Get(UIDocumentSize documentSize, ILocalizeService localizeService)
        {
            // Auto detection is checked first. When it is set, DocumentSize is never read, so any
            // size value gives the auto label.
            if (documentSize.IsAutoDetection)
            {
                return Resources.SCN_DOCUMENT_SIZE_AUTO;
            }
            else
            {
                // Only the inch-dependent cases call localizeService. Standard sizes return
                // without it, so a null localizeService throws only for the card and photo sizes.
                switch (documentSize.DocumentSize)
                {
                    // These sizes have no label here. They break out of the switch and end up
                    // returning an empty string.
                    case DocumentSize.Size11x14:
                    case DocumentSize.AnsiA:
                    case DocumentSize.AnsiB:
                    case DocumentSize.AnsiC:
                    case DocumentSize.AnsiD:
                    case DocumentSize.AnsiE:
                    case DocumentSize.Eleven_and_TwoSevenEighths_In_x_Sixteen_and_FiveEighths_In:
                    case DocumentSize.EightAndHalf_In_x_Thirteen_In:
                    case DocumentSize.EightAndHalf_In_x_Twelve_In:
                    case DocumentSize.EightAndHalf_In_x_Fourteen_In:
                    case DocumentSize.SouthAfricanQuatro:
                    case DocumentSize.NchColombiaUltra:
                    case DocumentSize.AutoDetectAndLongPaper:
                    case DocumentSize.LongPaperWithAuto:
                    case DocumentSize.CardSlotMixingFixed:
                        break;
                    // Standard sheet sizes return one fixed label for every region.
                    case DocumentSize.SizeA4:
                        return Resources.SCN_DOCUMENT_SIZE_A4;

                    case DocumentSize.SizeB5:
                        return Resources.SCN_DOCUMENT_SIZE_B5;

                    case DocumentSize.Letter:
                        return Resources.SCN_DOCUMENT_SIZE_LETTER;

                    case DocumentSize.HalfLetter:
                        return Resources.SCN_DOCUMENT_SIZE_HALF_LETTER;

                    // Card and photo sizes show inch labels only in US and Canada regions.
                    // Standard sheet sizes use one label for every region.
                    case DocumentSize.Postcard:
                        {
                            if (IsInchNotation(localizeService.GetCurrentRegion()))
                            {
                                return Resources.SCN_DOCUMENT_SIZE_POST_CARD_INCH;
                            }
                            else
                            {
                                return Resources.SCN_DOCUMENT_SIZE_POST_CARD;
                            }
                        }

                    case DocumentSize.SizeL:
                        {
                            if (IsInchNotation(localizeService.GetCurrentRegion()))
                            {
                                return Resources.SCN_DOCUMENT_SIZE_PHOTO_L_INCH;
                            }
                            else
                            {
                                return Resources.SCN_DOCUMENT_SIZE_PHOTO_L;
                            }
                        }

                    case DocumentSize.LayoutLL:
                        {
                            if (IsInchNotation(localizeService.GetCurrentRegion()))
                            {
                                return Resources.SCN_DOCUMENT_SIZE_PHOTO_2L_INCH;
                            }
                            else
                            {
                                return Resources.SCN_DOCUMENT_SIZE_PHOTO_2L;
                            }
                        }

                    case DocumentSize.NamecardJp:
                        {
                            if (IsInchNotation(localizeService.GetCurrentRegion()))
                            {
                                return Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH;
                            }
                            else
                            {
                                return Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD;
                            }
                        }

                    case DocumentSize.Namecard90x60:
                        {
                            if (IsInchNotation(localizeService.GetCurrentRegion()))
                            {
                                return Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH;
                            }
                            else
                            {
                                return Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60;
                            }
                        }

                    // HagakiSize has its own label with no inch variant, unlike Postcard above. In
                    // a US region, Postcard gives SCN_DOCUMENT_SIZE_POST_CARD_INCH while
                    // HagakiSize still gives SCN_DOCUMENT_SIZE_HAGAKI.
                    case DocumentSize.HagakiSize:
                        return Resources.SCN_DOCUMENT_SIZE_HAGAKI;

                    case DocumentSize.Legal:
                        return Resources.SCN_DOCUMENT_SIZE_LEGAL;

                    case DocumentSize.SizeA3:
                        return Resources.SCN_DOCUMENT_SIZE_A3;

                    case DocumentSize.SizeB4:
                        return Resources.SCN_DOCUMENT_SIZE_B4;

                    case DocumentSize.Ledger:
                        return Resources.SCN_DOCUMENT_SIZE_LEDGER;

                    case DocumentSize.SizeA5:
                        return Resources.SCN_DOCUMENT_SIZE_A5;

                    case DocumentSize.SizeB6:
                        return Resources.SCN_DOCUMENT_SIZE_B6;

                    case DocumentSize.SizeA6:
                        return Resources.SCN_DOCUMENT_SIZE_A6;

                    case DocumentSize.Executive:
                        return Resources.SCN_DOCUMENT_SIZE_EXECUTIVE;

                    case DocumentSize.IndexCard:
                        {
                            if (IsInchNotation(localizeService.GetCurrentRegion()))
                            {
                                return Resources.SCN_DOCUMENT_SIZE_INDEX_CARD_INCH;
                            }
                            else
                            {
                                return Resources.SCN_DOCUMENT_SIZE_INDEX_CARD;
                            }
                        }

                    // PostcardV2 uses the separate POST_CARD_2 resources. Its inch or metric
                    // choice follows the same region check as Postcard.
                    case DocumentSize.PostcardV2:
                        {
                            if (IsInchNotation(localizeService.GetCurrentRegion()))
                            {
                                return Resources.SCN_DOCUMENT_SIZE_POST_CARD_2_INCH;
                            }
                            else
                            {
                                return Resources.SCN_DOCUMENT_SIZE_POST_CARD_2;
                            }
                        }

                    case DocumentSize.Folio:
                        return Resources.SCN_DOCUMENT_SIZE_FOLIO;

                    case DocumentSize.Mexicolegal:
                        return Resources.SCN_DOCUMENT_SIZE_MEXICO_LEGAL;

                    case DocumentSize.INDIALEGAL:
                        return Resources.SCN_DOCUMENT_SIZE_INDIA_LEGAL;

                    // The two long-paper widths have labels here. AutoDetectAndLongPaper and
                    // LongPaperWithAuto are in the no-label group above and return "".
                    case DocumentSize.LongPaperNarrowWidth:
                        return Resources.SCN_DOCUMENT_SIZE_LONG_PAPER_NARROW_WIDTH;

                    case DocumentSize.LongPaperNormalWidth:
                        return Resources.SCN_DOCUMENT_SIZE_LONG_PAPER_NORMAL_WIDTH;
                }
            }
            // Reached by the no-label sizes above and by any DocumentSize value the switch does
            // not list. The switch has no default case.
            return string.Empty;
        }

        /// <summary>
        /// 触码。カラー設定
        /// </summary>
        /// <param name="scanColorType"></param>
        /// <returns></returns>
        public string Get(ScanColorType scanColorType) => scanColorType switch
        {
            ScanColorType.Auto => Resources.SCN_COLORTONE_AUTO,
            ScanColorType.BlackWhite => Resources.SCN_COLOR_SETTING_BLACK_WHITE,
            ScanColorType.Color => Resources.SCN_COLOR_SETTING_COLOR,
            ScanColorType.Gray => Resources.SCN_COLOR_SETTING_GRAY,
            ScanColorType.ColorToGray => Resources.SCN_COLOR_SETTING_TRUE_GRAY,
            _ => string.Empty,
        };

        /// <summary>
        /// 触码。スキャン解像度
        /// </summary>
        /// <param name="resolution"></param>
        /// <returns></returns>
        public string Get(Resolution resolution)
        {
            // The label is chosen from Xdpi alone, and Ydpi is not read. For example, Xdpi 300
            // gives the 300x300 label whatever Ydpi holds.
            switch (resolution.Xdpi)
            {
                case 100:
                    return Resources.SCN_RESOLUTION_100x100;

                case 150:
                    return Resources.SCN_RESOLUTION_150x150;

                case 200:
                    return Resources.SCN_RESOLUTION_200x200;

                case 300:
                    return Resources.SCN_RESOLUTION_300x300;

                case 400:
                    return Resources.SCN_RESOLUTION_400x400;

                case 600:
                    return Resources.SCN_RESOLUTION_600x600;

                case 1200:
                    return Resources.SCN_RESOLUTION_1200x1200;

                // Only exact matches have labels. A value between steps, such as 250, or above
                // 1200, such as 2400, returns "" and is not rounded to a nearby step.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 触码。選択状況
        /// </summary>
        /// <param name="deviceSelectState"></param>
        /// <returns></returns>
        public string Get(DeviceSelectState deviceSelectState)
        {
            // Only USB produces a label. Every other selection state ends as an empty string.
            switch (deviceSelectState)
            {
                case DeviceSelectState.Usb:
                    return Resources.DEV_INTERFACE_USB;
                // Manual IP has no label, so it returns an empty string just like the default
                // case.
                case DeviceSelectState.ManualIp:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns dialog window titles. Any dialog type not listed returns "".
        /// </summary>
        public string Get(DialogType dialogType)
        {
            switch (dialogType)
            {
                // Machine and user settings dialogs share the same window title.
                case DialogType.MachineSetting:
                    return Resources.APP_ALLSETTING_WINDOWTITLE;

                case DialogType.UserSetting:
                    return Resources.APP_ALLSETTING_WINDOWTITLE;

                // The SaveToPC dialog has its own window-title resource, separate from the
                // save-to-PC function label returned for ScanAction.SavePdf.
                case DialogType.SaveToPC:
                    return Resources.SCN_SAVE_TO_PC_WINDOWTITLE;

                case DialogType.ExportSetting:
                    return Resources.APP_EXPORTSETTING_WINDOWTITLE;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Information pageの左に表示されるカテゴリ名
        /// </summary>
        /// <param name="informationCategory"></param>
        /// <returns></returns>
        public string Get(InformationCategory informationCategory)
        {
            // Returns the category names shown down the left side of the information page. Only
            // Account, Workflow and ScanKey have names, and other categories return "".
            switch (informationCategory)
            {
                case InformationCategory.Account:
                    return Resources.INF_CATEGORY_ACCOUNT;

                case InformationCategory.Workflow:
                    return Resources.INF_CATEGORY_WORKFLOW;

                case InformationCategory.ScanKey:
                    return Resources.INF_CATEGORY_SCANKEY;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// InformationPageに表示可能なテキストファイル情報を取得する
        /// </summary>
        /// <param name="informationType"></param>
        /// <returns></returns>
        public string Get(InformationType informationType)
        {
            // Version and License each map to their window title. Any other InformationType
            // returns "".
            switch (informationType)
            {
                case InformationType.Version:
                    return Resources.INF_VERSION_WINDOWTITLE;

                case InformationType.License:
                    return Resources.INF_LICENSE_WINDOWTITLE;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 触码。OCRの検索対象言語の表示用。
        /// </summary>
        /// <param name="languageID"></param>
        /// <returns></returns>
        public string GetOCRLanguage(string languageID)
        {
            // A switch on a string compares ordinally and is case-sensitive. So "zh-cn" matches
            // but "zh-CN" does not, and "pt-BR" matches but "pt-br" does not. A null languageID
            // matches no case and goes to the default.
            switch (languageID)
            {
                case "ja":
                    return Resources.SCN_OCR_LANGUAGE_JPN;

                case "en":
                    return Resources.SCN_OCR_LANGUAGE_ENG;

                case "fr":
                    return Resources.SCN_OCR_LANGUAGE_FRE;
                case "de":
                    return Resources.SCN_OCR_LANGUAGE_GER;

                case "it":
                    return Resources.SCN_OCR_LANGUAGE_ITA;

                case "es":
                    return Resources.SCN_OCR_LANGUAGE_SPA;

                case "pt":
                    return Resources.SCN_OCR_LANGUAGE_POR;

                case "nl":
                    return Resources.SCN_OCR_LANGUAGE_DUT;
                // "nb" is the only Norwegian code listed. Other Norwegian codes such as "no" or
                // "nn" reach the default case.
                case "nb":
                    return Resources.SCN_OCR_LANGUAGE_NOR;

                case "sv":
                    return Resources.SCN_OCR_LANGUAGE_SWE;

                case "da":
                    return Resources.SCN_OCR_LANGUAGE_DAN;

                case "zh-cn":
                    return Resources.SCN_OCR_LANGUAGE_CHN;

                case "ru":
                    return Resources.SCN_OCR_LANGUAGE_RUS;

                case "cs":
                    return Resources.SCN_OCR_LANGUAGE_CZE;

                case "hu":
                    return Resources.SCN_OCR_LANGUAGE_HUN;

                case "pl":
                    return Resources.SCN_OCR_LANGUAGE_POL;

                case "fi":
                    return Resources.SCN_OCR_LANGUAGE_FIN;
                case "zh-tw":
                    return Resources.SCN_OCR_LANGUAGE_CHT;

                case "bg":
                    return Resources.SCN_OCR_LANGUAGE_BUL;

                case "ro":
                    return Resources.SCN_OCR_LANGUAGE_ROM;
                case "sk":
                    return Resources.SCN_OCR_LANGUAGE_SVK;

                case "ko":
                    return Resources.SCN_OCR_LANGUAGE_KOR;

                case "tr":
                    return Resources.SCN_OCR_LANGUAGE_TRK;

                case "id":
                    return Resources.SCN_OCR_LANGUAGE_IND;
                case "th":
                    return Resources.SCN_OCR_LANGUAGE_THA;

                // "pt-BR" has its own label, separate from the plain "pt" case above, so the two
                // codes show different language names.
                case "pt-BR":
                    return Resources.SCN_OCR_LANGUAGE_PTB;

                case "uk":
                    return Resources.SCN_OCR_LANGUAGE_UKR;

                case "sl":
                    return Resources.SCN_OCR_LANGUAGE_SLV;
                case "sr":
                    return Resources.SCN_OCR_LANGUAGE_SRL;

                case "hr":
                    return Resources.SCN_OCR_LANGUAGE_HRV;

                case "ar":
                    return Resources.SCN_OCR_LANGUAGE_ARU;

                case "vi":
                    return Resources.SCN_OCR_LANGUAGE_VIT;

                // An unknown ID gives null here. The CultureInfo-based methods near the end of the
                // class return the ID itself for an unknown name instead.
                default:
                    return null;
            }
        }

        /// <summary>
        /// 触码/スキャン経常設定のカテゴリ
        /// </summary>
        /// <param name="advancedScanSettingCategory"></param>
        /// <returns></returns>
        public string Get(AdvancedScanSettingCategory advancedScanSettingCategory)
        {
            // Returns the category headings of the advanced scan settings. Any category not listed
            // returns "". GetAutomationID uses the same enum's member names as IDs.
            switch (advancedScanSettingCategory)
            {
                case AdvancedScanSettingCategory.Basic:
                    return Resources.SCN_CATEGOLY_BASIC_SETTING;

                case AdvancedScanSettingCategory.DocumentCorrection:
                    return Resources.SCN_CATEGOLY_DOCUMENT_CORRECTION;

                case AdvancedScanSettingCategory.ImageCorrection:
                    return Resources.SCN_CATEGOLY_IMAGE_CORRECTION;

                case AdvancedScanSettingCategory.Feed:
                    return Resources.SCN_CATEGOLY_FEED_CONTROL;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns null for any category other than Inkjet or Laser, so a caller that binds the
        /// result straight to a label shows nothing for other device categories.
        /// </summary>
        public string GetSupplyCartridgeLabel(DeviceCategory category)
        {
            switch (category)
            {
                // Inkjet devices label the cartridge as ink and laser devices as toner.
                // GetMachineSettingButtonTitle groups these same two categories together.
                case DeviceCategory.INKJET:
                    return Resources.DEV_INK_CARTRIDGE_MODEL;

                case DeviceCategory.LASER:
                    return Resources.DEV_TONER_CARTRIDGE_MODEL;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Shows only the PDF/A part and conformance letter, for example "1B" for Pdf1b. Other
        /// values return an empty string.
        /// </summary>
        public string Get(PDFCompatibility compatibility)
        {
            // The returned levels are literal strings and not resources, so they are not
            // translated. The braces around each case only add a scope.
            switch (compatibility)
            {
                case PDFCompatibility.PDFA1A:
                    {
                        return "1A";
                    }

                case PDFCompatibility.PDFA_:
                    {
                        return "1B";
                    }

                case PDFCompatibility.PDFA3A:
                    {
                        return "3A";
                    }

                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// LZW, G3 and G4 have labels. Any other compression type returns null and not an empty
        /// string.
        /// </summary>
        public string Get(TiffCompressionType type)
        {
            switch (type)
            {
                case TiffCompressionType.LZW:
                    return Resources.SCN_COMPRESSION_TYPE_LZW;

                case TiffCompressionType.G3:
                    return Resources.SCN_COMPRESSION_TYPE_G3;

                case TiffCompressionType.G4:
                    return Resources.SCN_COMPRESSION_TYPE_G4;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the labels of the file-action settings in a workflow. Each action type maps to
        /// one resource.
        /// </summary>
        public string Get(FileActionType type)
        {
            switch (type)
            {
                case FileActionType.FILE_ACTION_SAVE_TO_PC:
                    return Resources.WFL_SCAN_SAVE_TO_PC_SETTING;

                case FileActionType.FILE_ACTION_SAVE_TO_CLOUD:
                    return Resources.WFL_SCAN_TO_CLOUD_SETTING;

                case FileActionType.FILE_ACTION_OPEN_IN_APPLICATION:
                    return Resources.WFL_SCAN_OPEN_APPLICATION_SETTING;

                case FileActionType.FILE_ACTION_ATTACH_TO_EMAIL:
                    return Resources.WFL_SCAN_ATTACH_TO_EMAIL_SETTING;

                // SharePoint returns the general settings window title APP_SETTING_WINDOWTITLE,
                // not a WFL_ setting resource like the other actions.
                case FileActionType.FILE_ACTION_SAVE_TO_SHARE_POINT:
                    return Resources.APP_SETTING_WINDOWTITLE;

                default:
                    // The existing comment says this branch is not expected to be reached. It
                    // returns an empty string rather than null.
                    return ""; // ここには来ない想定
            }
        }

        /// <summary>
        /// Builds the fixed settings text shown when plastic card mode is used with the ADF. Each
        /// line is "name: value" and lines are joined by Environment.NewLine. The last line has no
        /// trailing newline, so the text never ends with an empty line.
        /// </summary>
        public string GetADFPlasticCardFixedSetting(bool canCompletion1To2 = false)
        {
            // Every value here is fixed: size Auto, 600x600 resolution, short-edge duplex, deskew
            // On, and the remaining four settings Off. That gives eight lines joined by seven
            // newlines, for example "<SCN_DOCUMENT_SIZE>: <SCN_DOCUMENT_SIZE_AUTO>" as the first
            // line.
            var setting =
                 $"{Resources.SCN_DOCUMENT_SIZE}: {Resources.SCN_DOCUMENT_SIZE_AUTO}{System.Environment.NewLine}" +
                 $"{Resources.SCN_RESOLUTION}: {Resources.SCN_RESOLUTION_600x600}{System.Environment.NewLine}" +
                 $"{Resources.SCN_DUPLEX}: {Resources.SCN_DUPLEX_SHORT_EDGE}{System.Environment.NewLine}" +
                 $"{Resources.SCN_AUTO_DESKEW}: {Resources.APP_ON}{System.Environment.NewLine}" +
                 $"{Resources.SCN_AUTO_IMAGE_ROTATION}: {Resources.APP_OFF}{System.Environment.NewLine}" +
                 $"{Resources.SCN_LETTER_LEGAL_MIX_FUNCTION}: {Resources.APP_OFF}{System.Environment.NewLine}" +
                 $"{Resources.SCN_DOUBLE_FEED_DETECTION}: {Resources.APP_OFF}{System.Environment.NewLine}" +
                 $"{Resources.SCN_2IN1}: {Resources.APP_OFF}";
            return setting;
        }

        /// <summary>
        /// Card slot version of the fixed settings text. It has no resolution line, and duplex is
        /// shown as On instead of a binding edge.
        /// </summary>
        public string GetCardSlotPlasticCardFixedSetting(bool canMultiFeedDetection, bool canCompletion1To2 = false)
        {
            // The five base lines each end with a newline, so the text cannot be returned as it
            // stands. The 2in1 line appended below is what closes it.
            var setting =
                 $"{Resources.SCN_DOCUMENT_SIZE}: {Resources.SCN_DOCUMENT_SIZE_AUTO}{System.Environment.NewLine}" +
                 $"{Resources.SCN_DUPLEX}: {Resources.APP_ON}{System.Environment.NewLine}" +
                 $"{Resources.SCN_AUTO_DESKEW}: {Resources.APP_ON}{System.Environment.NewLine}" +
                 $"{Resources.SCN_AUTO_IMAGE_ROTATION}: {Resources.APP_OFF}{System.Environment.NewLine}" +
                 $"{Resources.SCN_LETTER_LEGAL_MIX_FUNCTION}: {Resources.APP_OFF}{System.Environment.NewLine}";

            // The double feed line is shown only when the device supports multi feed detection.
            // Each appended line ends with a newline, and the final 2in1 line is added afterwards
            // without one.
            if (canMultiFeedDetection)
            {
                setting += $"{Resources.SCN_DOUBLE_FEED_DETECTION}: {Resources.APP_OFF}{System.Environment.NewLine}";
            }

            // Always appended last, so the text always ends with this line and has no trailing
            // newline.
            setting += $"{Resources.SCN_2IN1}: {Resources.APP_OFF}";

            // Worked through: canMultiFeedDetection false gives six lines and five newlines, and
            // true gives seven lines and six newlines.
            return setting;
        }

        /// <summary>
        /// Image split shows PagesCount, and document split shows DocumentsCount. Each count sits
        /// between its label and its unit. For example, an Image split with PagesCount 3 gives
        /// "&lt;label&gt; 3 &lt;unit&gt;". Other split types return an empty string.
        /// </summary>
        public string Get(FileSaveSplit split)
        {
            // split.Type is read first, so a null split throws NullReferenceException. Only the
            // count that belongs to the chosen type is read, for example DocumentsCount is ignored
            // for Image.
            switch (split.Type)
            {
                case FileSaveSplit.Types.SplitType.Image:
                    return $"{Resources.SCN_SPLIT_IMAGE} {split.PagesCount} {Resources.SCN_SPLIT_IMAGE_UNIT}";
                case FileSaveSplit.Types.SplitType.Document:
                    return $"{Resources.SCN_SPLIT_DOCUMENT} {split.DocumentsCount} {Resources.SCN_SPLIT_DOCUMENT_UNIT}";
                default:
                    // Split types not listed give a literal empty string and not null.
                    return "";
            }
        }

        /// <summary>
        /// Uses the same resources as Get(ScanAction) for the matching actions, and as
        /// Get(Function) for Scan. Changing one of those resources changes every place they appear.
        /// </summary>
        public string Get(Core.ValueObjects.WorkflowHandling.WorkflowActionType type)
        {
            switch (type)
            {
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.Scan:
                    return Resources.SCN_START_SCAN_PROCESS_FUNCTION;
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveToPC:
                    return Resources.SCN_SAVE_TO_PC_FUNCTION;
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.OpenInApplication:
                    return Resources.SCN_OPEN_IN_APPLICATION_FUNCTION;
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.AttachToEmail:
                    return Resources.SCN_ATTACH_TO_EMAIL_AND_SEND;
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveCloud:
                    return Resources.SCN_SCAN_TO_CLOUD_FUNCTION;
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveSharePoint:
                    return Resources.SCN_SAVE_TO_SHAREPOINT_FUNCTION;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Scan and SaveToPC have their own button captions. The remaining actions share one
        /// generic settings caption, and unknown types return null.
        /// </summary>
        public string GetWorkflowActionButtonName(Core.ValueObjects.WorkflowHandling.WorkflowActionType type)
        {
            // The four actions that share a caption are stacked as fall-through cases, so all of
            // them reach the single APP_SETTING_FUNCTION return.
            switch (type)
            {
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.Scan:
                    return Resources.WFL_SCAN_SETTING_FUNCTION;
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveToPC:
                    return Resources.WFL_SCAN_SAVE_TO_PC_SETTING_FUNCTION;
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.OpenInApplication:
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.AttachToEmail:
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveCloud:
                case Core.ValueObjects.WorkflowHandling.WorkflowActionType.SaveSharePoint:
                    return Resources.APP_SETTING_FUNCTION;
                default:
                    return null;
            }
        }

        /// <summary>
        /// OneDrive, Dropbox and Google Drive have labels. Any other service type returns null.
        /// </summary>
        public string Get(CloudServiceType serviceType)
        {
            switch (serviceType)
            {
                case CloudServiceType.ONE_DRIVE:
                    return Resources.APP_SERVICE_TYPE_ONEDRIVE;
                case CloudServiceType.DROPBOX:
                    return Resources.APP_SERVICE_TYPE_DROPBOX;
                case CloudServiceType.GOOGLE_DRIVE:
                    return Resources.APP_SERVICE_TYPE_GOOGLEDRIVE;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A rotation of 0 degrees shows the rotate-off label, not a "0 degrees" text. The 90, 180
        /// and 270 degree values each have their own clockwise label.
        /// </summary>
        public string Get(ScanAdvancedOption.Types.RotateDegree degree)
        {
            switch (degree)
            {
                case ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0:
                    return Resources.SCN_ROTATE_IMAGE_OFF;
                case ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_90:
                    return Resources.SCN_ROTATE_IMAGE_CLOCKWISE_90;
                case ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_180:
                    return Resources.SCN_ROTATE_IMAGE_CLOCKWISE_180;
                case ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_270:
                    return Resources.SCN_ROTATE_IMAGE_CLOCKWISE_270;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only Recommended and ScanKeyRecommended have titles, and any other page returns "". The
        /// ContentType overload further down calls this method.
        /// </summary>
        public string GetTitle(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage page)
        {
            switch (page)
            {
                case WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.Recommended:
                    return Resources.INF_RECOMMENDED_INFORMATION_TITLE;

                case WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.ScanKeyRecommended:
                    return Resources.INF_RECOMMENDED_INFORMATION_TITLE2;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Mirrors GetTitle: the same two pages have messages and any other page returns "". The
        /// ContentType overload of GetMessage calls this method.
        /// </summary>
        public string GetMessage(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage page)
        {
            switch (page)
            {
                case WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.Recommended:
                    return Resources.INF_RECOMMENDED_INFORMATION_MESSAGE;

                case WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.ScanKeyRecommended:
                    return Resources.INF_RECOMMENDED_INFORMATION_MESSAGE2;

                default:
                    return string.Empty;
            }
        }

        public string GetAdditionalSoftwareMessage()
        {
            // The full package name is inserted into the message's format placeholder, so the
            // resource text must keep a {0} slot for it.
            return string.Format(Resources.WFL_WIZ_NEED_ADDITIONAL_SOFT_MESSAGE, Resources.APP_FULLPACKAGE_NAME);
        }

        public string GetConfirmAdditionalSoftwareMessage()
        {
            // Same pattern as GetAdditionalSoftwareMessage but with a different message resource.
            // Only one argument is passed, so a placeholder of {1} or higher in the resource text
            // makes string.Format throw FormatException.
            return string.Format(Resources.DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE2,
                Resources.APP_FULLPACKAGE_NAME);
        }

        /// <summary>
        /// Chained equality checks rather than a switch. Values other than Color and Mono keep the
        /// empty initial text. Both labels reuse the print color resources.
        /// </summary>
        public string Get(CopyColorMode colorMode)
        {
            var text = "";
            if (colorMode == CopyColorMode.Color)
            {
                text = Resources.PRT_COLO_TYPE_COLOR;
            }
            else if (colorMode == CopyColorMode.Mono)
            {
                text = Resources.PRT_COLO_TYPE_MONO;
            }
            return text;
        }

        /// <summary>
        /// The label depends on both the layout and the orientation. Portrait covers six layouts.
        /// Landscape covers only the 2in1 and 4in1 layouts, and every other layout/orientation pair
        /// gives an empty string.
        /// </summary>
        public string Get(CopyLayout pagelayout, CopyLayoutOrientation layoutOrientation)
        {
            // Starts empty. Any pair the branches below do not assign, including an orientation
            // other than Portrait or Landscape, returns "".
            var text = "";
            if (layoutOrientation == CopyLayoutOrientation.Portrait)
            {
                switch (pagelayout)
                {
                    case CopyLayout.Off:
                        text = Resources.CPY_LAYOUT_OFF;
                        break;
                    // In portrait, IdCopyOrientedPortraitHorizontally shows the 2in1 portrait
                    // label. In landscape, the branch below gives it the 2in1 landscape label
                    // instead.
                    case CopyLayout.IdCopyOrientedPortraitHorizontally:
                        text = Resources.CPY_LAYOUT_2IN1_PORTRAIT;
                        break;
                    case CopyLayout.IdCopyOrientedPortraitVertically:
                        text = Resources.CPY_LAYOUT_2IN1_ID_VERTICAL;
                        break;
                    // ICopyOrientedLandscape gets the horizontal ID copy label, and
                    // IdCopyOrientedPortraitVertically above gets the vertical one. Both appear
                    // only under Portrait orientation.
                    case CopyLayout.ICopyOrientedLandscape:
                        text = Resources.CPY_LAYOUT_2IN1_ID_HORIZONTAL;
                        break;
                    case CopyLayout.PosterPortrait:
                        text = Resources.CPY_LAYOUT_4IN1_PORTRAIT;
                        break;
                    case CopyLayout.PosterPortrai3x3:
                        text = Resources.CPY_LAYOUT_POSTER_3x3;
                        break;
                }
            }
            else if (layoutOrientation == CopyLayoutOrientation.Landscape)
            {
                // Landscape labels only two layouts. Off in landscape, for example, matches no
                // case and returns "".
                switch (pagelayout)
                {
                    case CopyLayout.IdCopyOrientedPortraitHorizontally:
                        text = Resources.CPY_LAYOUT_2IN1_LANDSCAPE;
                        break;
                    case CopyLayout.PosterPortrait:
                        text = Resources.CPY_LAYOUT_4IN1_LANDSCAPE;
                        break;
                }
            }
            return text;
        }

        /// <summary>
        /// Reduce shows the custom magnification label and FitToPage its own label. Any other type
        /// returns the empty initial text.
        /// </summary>
        public string Get(CopyEnlargeReduceType enlargeReduce)
        {
            var text = "";
            switch (enlargeReduce)
            {
                case CopyEnlargeReduceType.Reduce:
                    text = Resources.CPY_CUSTOM_MAGNIFICATION;
                    break;
                case CopyEnlargeReduceType.FitToPage:
                    text = Resources.CPY_FIT_TO_PAGE;
                    break;
            }
            return text;
        }

        /// <summary>
        /// The mono overload has five levels including Auto. Levels not listed return the empty
        /// initial text.
        /// </summary>
        public string Get(CopyRemoveBackgroundMono removeBackgroundMono)
        {
            var text = "";
            switch (removeBackgroundMono)
            {
                case CopyRemoveBackgroundMono.Off:
                    text = Resources.CPY_REMOVE_BACKGROUND_OFF;
                    break;
                case CopyRemoveBackgroundMono.Auto:
                    text = Resources.CPY_REMOVE_BACKGROUND_AUTO;
                    break;
                case CopyRemoveBackgroundMono.Low:
                    text = Resources.CPY_REMOVE_BACKGROUND_LOW;
                    break;
                case CopyRemoveBackgroundMono.Medium:
                    text = Resources.CPY_REMOVE_BACKGROUND_MEDIUM;
                    break;
                case CopyRemoveBackgroundMono.High:
                    text = Resources.CPY_REMOVE_BACKGROUND_HIGH;
                    break;
            }
            return text;
        }

        /// <summary>
        /// Unlike the mono overload there is no Auto case here. Off, Low, Medium and High share the
        /// same resources as the mono levels, and any other value returns "".
        /// </summary>
        public string Get(CopyRemoveBackgroundColor removeBackgroundColor)
        {
            var text = "";

            switch (removeBackgroundColor)
            {
                case CopyRemoveBackgroundColor.Off:
                    text = Resources.CPY_REMOVE_BACKGROUND_OFF;
                    break;
                case CopyRemoveBackgroundColor.Low:
                    text = Resources.CPY_REMOVE_BACKGROUND_LOW;
                    break;
                case CopyRemoveBackgroundColor.Medium:
                    text = Resources.CPY_REMOVE_BACKGROUND_MEDIUM;
                    break;
                case CopyRemoveBackgroundColor.High:
                    text = Resources.CPY_REMOVE_BACKGROUND_HIGH;
                    break;
            }
            return text;
        }

        /// <summary>
        /// Some magnifications and photo L sizes have inch variants chosen by IsInchNotationArea.
        /// Paper-to-paper entries fill CPY_FIXED_MAGNIFICATION_TO with the source size first and
        /// the target size second. Values not listed return an empty string straight from the
        /// default case.
        /// </summary>
        public string Get(CopyPaperSizeScale paperSizeScale, ILocalizeService localizeService)
        {
            var text = "";
            switch (paperSizeScale)
            {
                // Enlarge198, Enlarge186, Reduce47 and Reduce46 have inch variants. Enlarge141,
                // Reduce97, Reduce93 and Reduce69 use one label in every region.
                case CopyPaperSizeScale.Enlarge198:
                    text = localizeService.IsInchNotationArea()
                        ? Resources.CPY_FIXED_MAGNIFICATION_198_INCH
                        : Resources.CPY_FIXED_MAGNIFICATION_198;
                    break;
                case CopyPaperSizeScale.Enlarge186:
                    text = localizeService.IsInchNotationArea()
                        ? Resources.CPY_FIXED_MAGNIFICATION_186_INCH
                        : Resources.CPY_FIXED_MAGNIFICATION_186;
                    break;
                // From here the fixed percentage entries below this one have no inch variant and
                // do not call localizeService.
                case CopyPaperSizeScale.Enlarge141:
                    text = Resources.CPY_FIXED_MAGNIFICATION_141;
                    break;
                case CopyPaperSizeScale.Reduce97:
                    text = Resources.CPY_FIXED_MAGNIFICATION_97;
                    break;
                case CopyPaperSizeScale.Reduce93:
                    text = Resources.CPY_FIXED_MAGNIFICATION_93;
                    break;
                case CopyPaperSizeScale.Reduce69:
                    text = Resources.CPY_FIXED_MAGNIFICATION_69;
                    break;
                case CopyPaperSizeScale.Reduce47:
                    text = localizeService.IsInchNotationArea()
                        ? Resources.CPY_FIXED_MAGNIFICATION_47_INCH
                        : Resources.CPY_FIXED_MAGNIFICATION_47;
                    break;
                case CopyPaperSizeScale.Reduce46:
                    text = localizeService.IsInchNotationArea()
                        ? Resources.CPY_FIXED_MAGNIFICATION_46_INCH
                        : Resources.CPY_FIXED_MAGNIFICATION_46;
                    break;
                // The photo L name follows the inch notation region, while A4 is always the plain
                // A4 name.
                case CopyPaperSizeScale.ReduceLandscapeL2A4:
                    text = localizeService.IsInchNotationArea()
                        ? string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L_INCH,
                            Resources.PRT_PAPER_SIZE_A4)
                        : string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L,
                            Resources.PRT_PAPER_SIZE_A4);
                    break;
                // The paper-to-paper entries format names taken from the print paper-size
                // resources. A null localizeService is not dereferenced by these cases, only by
                // the ones that check inch notation.
                case CopyPaperSizeScale.ReducePortraitHg2A4:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_HAGAKI, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.ReducePortraitA4toA3:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_A3);
                    break;
                case CopyPaperSizeScale.ReducePortraitLETTER2Ledger:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_LETTER, Resources.PRT_PAPER_SIZE_LEDGER);
                    break;
                case CopyPaperSizeScale.ReducePortraitA4toB4:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_B4);
                    break;
                // The A5 and Executive names in these pairs come from SCN_DOCUMENT_SIZE resources.
                // Changing those scan labels also changes this copy text.
                case CopyPaperSizeScale.ReducePortraitA52B5:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.SCN_DOCUMENT_SIZE_A5, Resources.PRT_PAPER_SIZE_B5);
                    break;
                case CopyPaperSizeScale.ReducePortraitB4toA3:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_B4, Resources.PRT_PAPER_SIZE_A3);
                    break;
                case CopyPaperSizeScale.ReducePortraitB5toA4:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_B5, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.ReducePortraitEXE2LETTER:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.SCN_DOCUMENT_SIZE_EXECUTIVE, Resources.PRT_PAPER_SIZE_LETTER);
                    break;
                case CopyPaperSizeScale.ReducePortraitA32B4:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_A3, Resources.PRT_PAPER_SIZE_B4);
                    break;
                case CopyPaperSizeScale.ReducePortraitA42B5:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_B5);
                    break;
                case CopyPaperSizeScale.ReducePortraitLetter2EXE:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_LETTER, Resources.SCN_DOCUMENT_SIZE_EXECUTIVE);
                    break;
                case CopyPaperSizeScale.ReducePortraitLGL2LT:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_LEGAL, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.ReducePortraitB42A4:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_B4, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.ReducePortraitB42A5:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_B5, Resources.SCN_DOCUMENT_SIZE_A5);
                    break;
                case CopyPaperSizeScale.ReducePortraitLGL2LETTER:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_LEGAL, Resources.PRT_PAPER_SIZE_LETTER);
                    break;
                // This entry and ReducePortraitA32A4rev show a bare percentage through
                // CPY_FIXED_MAGNIFICATION_SCALE, not a paper-to-paper pair.
                case CopyPaperSizeScale.ReducePortraitLTR2EXE78Per:
                    // The percentage is passed as the literal string "78", so it is inserted as-is
                    // and not formatted by culture.
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_SCALE, "78");
                    break;
                case CopyPaperSizeScale.ReducePortraitA32A4:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_A3, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.ReducePortraitB42B5:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_B4, Resources.PRT_PAPER_SIZE_B5);
                    break;
                case CopyPaperSizeScale.ReducePortraitLedger2LETTER:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_LEDGER, Resources.PRT_PAPER_SIZE_LETTER);
                    break;
                // Hagaki has no inch variant, so this pair reads the same in every region.
                case CopyPaperSizeScale.ReducePortraitA42HG:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO,
                        Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_HAGAKI);
                    break;
                // The photo L name here and in ReducePortraitL2HG below switches to its inch label
                // when IsInchNotationArea() is true. The other name in each pair stays fixed.
                case CopyPaperSizeScale.ReducePortraitA42L:
                    text = localizeService.IsInchNotationArea()
                        ? string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4,
                            Resources.PRT_PAPER_SIZE_PHOTO_L_INCH)
                        : string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4,
                            Resources.PRT_PAPER_SIZE_PHOTO_L);
                    break;
                case CopyPaperSizeScale.ReducePortraitL2HG:
                    text = localizeService.IsInchNotationArea()
                        ? string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L_INCH,
                            Resources.PRT_PAPER_SIZE_HAGAKI)
                        : string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L,
                            Resources.PRT_PAPER_SIZE_HAGAKI);
                    break;
                case CopyPaperSizeScale.ReducePortraitA32A4rev:
                    text = string.Format(Resources.CPY_FIXED_MAGNIFICATION_SCALE, "83");
                    break;
                default:
                    return "";
            }

            return text;
        }

        /// <summary>
        /// Density is shown as a signed level from +2 to -2, with Normal as "0". Lights maps to +2
        /// and ExtraDim maps to -2.
        /// </summary>
        public string Get(CopySelection5 density)
        {
            // The levels are literal strings and are not translated. A value not listed returns
            // the empty initial text.
            var text = "";
            switch (density)
            {
                case CopySelection5.Lights:
                    text = "+2";
                    break;
                case CopySelection5.ExtraLights:
                    text = "+1";
                    break;
                case CopySelection5.Normal:
                    text = "0";
                    break;
                case CopySelection5.Dim:
                    text = "-1";
                    break;
                case CopySelection5.ExtraDim:
                    text = "-2";
                    break;
            }
            return text;
        }

        public string Get(CopyQuality quality)
        {
            // Normal and Best have labels. Any other CopyQuality value returns "".
            var text = "";
            switch (quality)
            {
                case CopyQuality.Normal:
                    text = Resources.CPY_QUALITY_NORMAL;
                    break;
                case CopyQuality.Best:
                    text = Resources.CPY_QUALITY_BEST;
                    break;
            }
            return text;
        }

        public string Get(CopyPaperType paperType)
        {
            // Plain and Inkjet reuse the print media type labels. Bp71 and OtherGlossy have
            // copy-only resources, and other types return "".
            var text = "";
            switch (paperType)
            {
                case CopyPaperType.Plain:
                    text = Resources.PRT_MEDIA_TYPE_PLAIN;
                    break;
                case CopyPaperType.Inkjet:
                    text = Resources.PRT_MEDIA_TYPE_INKJET;
                    break;
                case CopyPaperType.Bp71:
                    text = Resources.CPY_PAPER_TYPE_BP71;
                    break;
                case CopyPaperType.OtherGlossy:
                    text = Resources.CPY_PAPER_TYPE_OTHER_GLOSY;
                    break;
            }
            return text;
        }

        /// <summary>
        /// Both 4x6 entries use the same 4x6 label. The photo sizes switch to their inch labels in
        /// inch notation regions.
        /// </summary>
        public string Get(CopyPaperSize paperSize, ILocalizeService localizeService)
        {
            // Labels mix PRT_PAPER_SIZE and SCN_DOCUMENT_SIZE resources. For example, B4 and B5
            // come from the scan resources here but from the print resources in Get(MediaSize).
            var text = "";
            switch (paperSize)
            {
                case CopyPaperSize.SizeA4:
                    text = Resources.PRT_PAPER_SIZE_A4;
                    break;
                // SizeA5 and SizeA5Two below both map to the A5 label, so the two values show the
                // same text.
                case CopyPaperSize.SizeA5:
                    text = Resources.SCN_DOCUMENT_SIZE_A5;
                    break;
                // Inch notation here comes from localizeService.IsInchNotationArea(), not from the
                // private IsInchNotation region check used by Get(MediaSize).
                case CopyPaperSize.Size4x6inch:
                    text = localizeService.IsInchNotationArea()
                        ? Resources.PRT_PAPER_SIZE_4x6_INCH
                        : Resources.PRT_PAPER_SIZE_4x6;
                    break;
                case CopyPaperSize.Letter:
                    text = Resources.PRT_PAPER_SIZE_LETTER;
                    break;
                case CopyPaperSize.SizeA3:
                    text = Resources.PRT_PAPER_SIZE_A3;
                    break;
                case CopyPaperSize.SizeA5Two:
                    text = Resources.SCN_DOCUMENT_SIZE_A5;
                    break;
                case CopyPaperSize.SizeA6:
                    text = Resources.SCN_DOCUMENT_SIZE_A6;
                    break;
                case CopyPaperSize.SizeB4:
                    text = Resources.SCN_DOCUMENT_SIZE_B4;
                    break;
                case CopyPaperSize.SizeB5:
                    text = Resources.SCN_DOCUMENT_SIZE_B5;
                    break;
                case CopyPaperSize.SizeB6:
                    text = Resources.SCN_DOCUMENT_SIZE_B6;
                    break;
                case CopyPaperSize.Legal:
                    text = Resources.PRT_PAPER_SIZE_LEGAL;
                    break;
                case CopyPaperSize.Executive:
                    text = Resources.SCN_DOCUMENT_SIZE_EXECUTIVE;
                    break;
                case CopyPaperSize.Size4x6halfinch:
                    text = localizeService.IsInchNotationArea()
                        ? Resources.PRT_PAPER_SIZE_4x6_INCH
                        : Resources.PRT_PAPER_SIZE_4x6;
                    break;
                case CopyPaperSize.LayoutL:
                    text = localizeService.IsInchNotationArea()
                        ? Resources.PRT_PAPER_SIZE_PHOTO_L_INCH
                        : Resources.PRT_PAPER_SIZE_PHOTO_L;
                    break;
                case CopyPaperSize.LayoutLL:
                    text = localizeService.IsInchNotationArea()
                        ? Resources.PRT_PAPER_SIZE_PHOTO_2L_INCH
                        : Resources.PRT_PAPER_SIZE_PHOTO_2L;
                    break;
                // Postcard shows the Hagaki print label in every region. Get(UIDocumentSize)
                // handles its Postcard case differently, with inch variants.
                case CopyPaperSize.Postcard:
                    text = Resources.PRT_PAPER_SIZE_HAGAKI;
                    break;
                case CopyPaperSize.Ledger:
                    text = Resources.PRT_PAPER_SIZE_LEDGER;
                    break;
                case CopyPaperSize.Folio:
                    text = Resources.SCN_DOCUMENT_SIZE_FOLIO;
                    break;
                case CopyPaperSize.Mexicolegal:
                    text = Resources.SCN_DOCUMENT_SIZE_MEXICO_LEGAL;
                    break;
                case CopyPaperSize.Indialegal:
                    text = Resources.SCN_DOCUMENT_SIZE_INDIA_LEGAL;
                    break;
            }
            // Sizes not listed leave text empty, so the caller gets "" and not null.
            return text;
        }

        /// <summary>
        /// 触码。PresetTabに表示する印刷設定
        /// </summary>
        /// <param name="presetSettingType"></param>
        /// <returns></returns>
        public string Get(PresetSettingType presetSettingType)
        {
            // The switch has no default case. PrintPhoto and PrintDocument return their function
            // labels, and anything else falls out to the empty return below.
            switch (presetSettingType)
            {
                case PresetSettingType.PrintPhoto:
                    return Resources.PRT_PRINT_PHOTO_FUNCTION;

                case PresetSettingType.PrintDocument:
                    return Resources.PRT_PRINT_DOCUMENT_FUNCTION;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the same generic APP_ON label as GetCardSlotDuplexON.
        /// </summary>
        public string GetElravoTwoinoneON()
        {
            return Resources.APP_ON;
        }

        /// <summary>
        /// Builds the fixed settings text for letter/legal mix mode. Document size and auto
        /// rotation are always listed. Each capability flag adds one line only when it is true, and
        /// 2in1 always closes the text without a trailing newline.
        /// </summary>
        public string GetLetterLegalMixFixedSetting(bool unavailableEdgeCutAndAutoSize,
            bool canCarrieSheet, bool canPlasticCard, bool canDetectPageEnd, bool canCutEdge, bool canCompletion1To2 = false)
        {
            // Worked through: with every flag false the text has three lines (size Auto, auto
            // rotation Off, 2in1 Off). With every flag true and unavailableEdgeCutAndAutoSize
            // false it has seven lines, and edge cut shows On.
            var setting =
                 $"{Resources.SCN_DOCUMENT_SIZE}: {Resources.SCN_DOCUMENT_SIZE_AUTO}{System.Environment.NewLine}" +
                 $"{Resources.SCN_AUTO_IMAGE_ROTATION}: {Resources.APP_OFF}{System.Environment.NewLine}";

            // The optional lines are appended in a fixed order: page end, edge cut, carrier sheet,
            // plastic card. Each one ends with a newline so the next line starts cleanly.
            if (canDetectPageEnd)
            {
                setting += $"{Resources.SCN_DETECT_PAGE_END}: {Resources.APP_OFF}{System.Environment.NewLine}";
            }

            // unavailableEdgeCutAndAutoSize is read only inside this block. When canCutEdge is
            // false, its value has no effect on the text.
            if (canCutEdge)
            {
                // When edge cut is supported, it is shown Off if edge cut with auto size is
                // unavailable and On otherwise.
                if (unavailableEdgeCutAndAutoSize)
                {
                    setting += $"{Resources.SCN_EDGE_CUT}: {Resources.APP_OFF}{System.Environment.NewLine}";
                }
                else
                {
                    setting += $"{Resources.SCN_EDGE_CUT}: {Resources.APP_ON}{System.Environment.NewLine}";
                }
            }

            // Carrier sheet and plastic card modes are listed as Off, and each line appears only
            // when its capability flag is true.
            if (canCarrieSheet)
            {
                setting += $"{Resources.SCN_CARRIER_SHEET_MODE}: {Resources.APP_OFF}{System.Environment.NewLine}";
            }

            if (canPlasticCard)
            {
                setting += $"{Resources.SCN_PLASTIC_CARD_MODE}: {Resources.APP_OFF}{System.Environment.NewLine}";
            }

            // Appended after every optional line, so it is always the last line whichever flags
            // are set.
            setting += $"{Resources.SCN_2IN1}: {Resources.APP_OFF}";
            return setting;
        }

        /// <summary>
        /// Laser and Inkjet get the second tooltip. All other categories, including ones not
        /// listed, get the default tooltip.
        /// </summary>
        public string GetMachineSettingButtonTitle(DeviceCategory category)
        {
            // The four categories listed after Laser and Inkjet return the same text as the
            // default path. Only Laser and Inkjet change the result.
            switch (category)
            {
                case DeviceCategory.LASER:
                case DeviceCategory.INKJET:
                    return Resources.DEV_MACHINE_SETTING_TOOLTIP2;
                case DeviceCategory.Mfp:
                case DeviceCategory.Multi:
                case DeviceCategory.Scanner:
                case DeviceCategory.CopierMfp:
                    return Resources.DEV_MACHINE_SETTING_TOOLTIP;
                default:
                    break;
            }

            // Reached through the default break. Any category not listed gets the same tooltip as
            // Mfp, Multi, Scanner and CopierMfp.
            return Resources.DEV_MACHINE_SETTING_TOOLTIP;
        }
            // Members that IDisplayNameService names and this class lacked.
        public string Get(ScanActionMulti actionMulti)
        {
            // Only SendEmailMulti gets the email label. Every other value, including ones added to
            // the enum later, gets the SharePoint label.
            return actionMulti == ScanActionMulti.SendEmailMulti ? Resources.SCN_ATTACH_TO_EMAIL_AND_SEND : Resources.SCN_SAVE_TO_SHAREPOINT_FUNCTION;
        }

        public string GetButtonRegistration()
        {
            // Returns the fixed button registration label. It takes no argument and reads a single
            // resource.
            return Resources.APP_BUTTON_REGISTRATION_SELECT;
        }

        public string GetTitle(WorkflowGuidanceDialogViewModel.ContentType contentType)
        {
            // Delegates to the page-based GetTitle with WorkflowGuidancePage.First, so the text
            // comes from that overload's switch.
            return this.GetTitle(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.First);
        }

        public string GetMessage(WorkflowGuidanceDialogViewModel.ContentType contentType)
        {
            // Delegates to the page-based GetMessage with WorkflowGuidancePage.First, in the same
            // way as the ContentType GetTitle above.
            return this.GetMessage(WorkflowGuidanceDialogViewModel.WorkflowGuidancePage.First);
        }

        /// <summary>The English name of an OCR language given by its culture name ("en-US", "ja" ...).</summary>
        public string GetOCRLanguageFullNameOfEnglish(string languageID)
        {
            // EnglishName comes from the runtime's culture data and not from Resources; for
            // example "ja" gives "Japanese". Culture names are case-insensitive here, unlike
            // GetOCRLanguage. When the runtime throws CultureNotFoundException the raw ID is
            // returned. A null ID throws ArgumentNullException, which is not caught.
            try { return System.Globalization.CultureInfo.GetCultureInfo(languageID).EnglishName; }
            catch (System.Globalization.CultureNotFoundException) { return languageID; }
        }

        /// <summary>The OCR language's name in the user's language.</summary>
        public string GetTranslatedOCRLanguage(string languageID)
        {
            // DisplayName also comes from the runtime's culture data and not from Resources. It
            // has the same fallback as the English-name method: an unknown culture returns the ID
            // itself, and a null ID throws an uncaught ArgumentNullException.
            try { return System.Globalization.CultureInfo.GetCultureInfo(languageID).DisplayName; }
            catch (System.Globalization.CultureNotFoundException) { return languageID; }
        }

        /// <summary>
        /// Returns the enum member name, which is not translated. A value with no named member
        /// gives its number instead.
        /// </summary>
        public string GetSeparationTypeName(SeparationType type) => type.ToString();

        // Automation IDs (UI automation) of the setting items: the member's name.
        public string GetAutomationID(AdvancedScanSettingCategory advancedScanSettingCategory) => advancedScanSettingCategory.ToString();
        /// <summary>
        /// For an enum, ToString gives the member name, or the number for an unnamed value. The ID
        /// is therefore the same in every UI language, unlike the labels above.
        /// </summary>
        public string GetAutomationID(Duplex duplex) => duplex.ToString();
        /// <summary>
        /// Uses the FileType member name, for example Bmp, not the "Bitmap" text that Get(FileType)
        /// shows.
        /// </summary>
        public string GetAutomationID(FileType fileType) => fileType.ToString();
        /// <summary>
        /// The ID is whatever Resolution.ToString() returns. It is not built from Xdpi the way the
        /// resolution label is.
        /// </summary>
        public string GetAutomationID(Resolution resolution) => resolution.ToString();
        /// <summary>
        /// Uses the ScanAction member name, for example SavePdf, not the save-to-PC label shown for
        /// it.
        /// </summary>
        public string GetAutomationID(ScanAction action) => action.ToString();
        /// <summary>
        /// Uses the ScanActionMulti member name. Get(ScanActionMulti) gives only two labels, but
        /// each enum member still gets its own ID here.
        /// </summary>
        public string GetAutomationID(ScanActionMulti actionMulti) => actionMulti.ToString();
        /// <summary>
        /// Uses the ScanColorType member name, for example ColorToGray, not the true-gray label
        /// that Get(ScanColorType) returns.
        /// </summary>
        public string GetAutomationID(ScanColorType scanColorType) => scanColorType.ToString();
        /// <summary>
        /// The ID is whatever UIDocumentSize.ToString() returns. It does not pass through the
        /// auto-detection and region checks that the document size label uses.
        /// </summary>
        public string GetAutomationID(UIDocumentSize documentSize) => documentSize.ToString();
}
}
