/*
 * Turns the app's setting, page, dialog and scan values into the localized labels the Mac UI
 * shows, reading each label from the shared Resources string table. Each Get overload handles one
 * value type and is a single switch, so callers pick a label just by the type of argument they
 * pass. The class keeps no state. The only shared logic is IsInchNotation, which the paper-size
 * and document-size methods call with the region read from the passed ILocalizeService to choose
 * between the inch label and the metric label. Unknown values give an empty string in most methods
 * but null in three of them.
 */
using System;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Services
{
    using Resources = Elravo.UI.Resources.PCL.Strings.Resources;

    /// <summary>
    /// Mac 用の表示名取得クラス
    /// </summary>
    public class DisplayNameService : IDisplayNameService
    {
        #region 表示名取得
        /// <summary>
        /// プリントエリア機能の表示名を取得
        /// </summary>
        /// <param name="function">プリントエリア機能</param>
        /// <returns>表示名</returns>
        public String Get(Function function)
        {
            // The switch below has no default, so this empty string is the result for any Function
            // value other than Print or Scan; callers get "" and never null.
            String displayName = "";
            switch (function)
            {
                case Function.Print:
                    displayName = Resources.PRT_START_PRINT_PROCESS_FUNCTION;
                    break;

                case Function.Scan:
                    displayName = Resources.SCN_START_SCAN_PROCESS_FUNCTION;
                    break;
            }
            
            return displayName;
        }
        
        /// <summary>
        /// 用紙種類の表示名を取得
        /// </summary>
        /// <param name="mediaType">用紙種類</param>
        /// <returns>表示名</returns>
        public String Get(PrintMediaType mediaType)
        {
            // Only Plain, Inkjet and Glossy have labels; any other media type falls through the
            // switch and returns this empty string.
            String displayName = "";
            switch (mediaType)
            {
                case PrintMediaType.Plain:
                    displayName = Resources.PRT_MEDIA_TYPE_PLAIN;
                    break;

                case PrintMediaType.Inkjet:
                    displayName = Resources.PRT_MEDIA_TYPE_INKJET;
                    break;

                case PrintMediaType.Glossy:
                    displayName = Resources.PRT_MEDIA_TYPE_GLOSSY;
                    break;
            }

            return displayName;
        }

        /// <summary>
        /// 用紙サイズの表示名を取得
        /// </summary>
        /// <param name="mediaSize">用紙サイズ</param>
        /// <returns>表示名</returns>
        public String Get(MediaSize mediaSize, ILocalizeService localizeService)
        {
            // Any MediaSize not listed in the switch, including values added to the enum later,
            // returns this empty string.
            String displayName = "";
            switch (mediaSize)
            {
                // Three photo sizes read the region on every call, so the same MediaSize can give
                // different text once the current region changes. For example, Photo4x6 yields the
                // _INCH label while the region equals Region.US or Region.Canada, and the plain
                // 4x6 label for any other region.
                case MediaSize.Photo4x6:
                    // The localizeService argument is only used inside the three photo-size cases.
                    // A null service therefore throws only for Photo4x6, PhotoL and Photo2L, while
                    // sizes such as A4 or Letter still return their label.
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        displayName = Resources.PRT_PAPER_SIZE_4x6_INCH;
                    }
                    else
                    {
                        displayName = Resources.PRT_PAPER_SIZE_4x6;
                    }
                    break;

                case MediaSize.PhotoL:
                    // PhotoL uses the same region rule as Photo4x6: the _INCH resource for the US
                    // and Canada, the plain resource everywhere else.
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        displayName = Resources.PRT_PAPER_SIZE_PHOTO_L_INCH;
                    }
                    else
                    {
                        displayName = Resources.PRT_PAPER_SIZE_PHOTO_L;
                    }
                    break;

                case MediaSize.Photo2L:
                    // Photo2L follows the same two-way region choice as the other photo sizes.
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        displayName = Resources.PRT_PAPER_SIZE_PHOTO_2L_INCH;
                    }
                    else
                    {
                        displayName = Resources.PRT_PAPER_SIZE_PHOTO_2L;
                    }
                    break;

                // Photo5x7 has only one label, so it never reads the region, unlike the three
                // photo sizes above.
                case MediaSize.Photo5x7:
                    displayName = Resources.PRT_PAPER_SIZE_HAGAKI;
                    break;

                // From here to the end of the switch each size has exactly one label, and
                // localizeService is not touched.
                case MediaSize.A4:
                    displayName = Resources.PRT_PAPER_SIZE_A4;
                    break;

                case MediaSize.B5:
                    displayName = Resources.PRT_PAPER_SIZE_B5;
                    break;

                case MediaSize.Letter:
                    displayName = Resources.PRT_PAPER_SIZE_LETTER;
                    break;

                case MediaSize.Legal:
                    displayName = Resources.PRT_PAPER_SIZE_LEGAL;
                    break;

                case MediaSize.A3:
                    displayName = Resources.PRT_PAPER_SIZE_A3;
                    break;

                case MediaSize.B4:
                    displayName = Resources.PRT_PAPER_SIZE_B4;
                    break;

                case MediaSize.Ledger:
                    displayName = Resources.PRT_PAPER_SIZE_LEDGER;
                    break;
            }

            return displayName;
        }

        /// <summary>
        /// インチ表記か？
        /// </summary>
        /// <param name="region">地域</param>
        /// <returns>true:インチ表記、false:それ以外</returns>
        private bool IsInchNotation(string region)
        {
            // The test is exact, case-sensitive string equality against the two region constants,
            // so a region string that differs from them only in letter case gets the non-inch
            // label.
            if (region == Elravo.UI.Core.ValueObjects.Region.Canada || region == Elravo.UI.Core.ValueObjects.Region.US)
            {
                return true;
            }
            // Every other region, including one this code does not recognise, counts as non-inch,
            // so the metric or plain label is the default.
            return false;
        }

        /// <summary>
        /// ふちなしを取得
        /// </summary>
        /// <param name="borderless">ふちなしフラグ</param>
        /// <returns>表示名</returns>
        public String GetBorderless(Boolean borderless)
        {
            // Both branches below assign a label, so this initial empty string is never what the
            // method returns.
            String displayName = "";
            if (borderless)
            {
                displayName = Resources.PRT_BORDERLESS_PRINT_ON;
            }
            else
            {
                displayName = Resources.PRT_BORDERLESS_PRINT_OFF;
            }

            return displayName;
        }

        /// <summary>
        /// 割付を取得
        /// </summary>
        /// <param name="layoutType">割付種類</param>
        /// <returns>割付名</returns>
        public String Get(LayoutType layoutType)
        {
            // Layouts other than 1-in-1, 2-in-1 and 4-in-1 leave the switch without a match and
            // return this empty string.
            String displayName = "";
            switch (layoutType)
            {
                case LayoutType.OneInOne:
                    displayName = Resources.PRT_LAYOUT_1in1;
                    break;

                case LayoutType.TwoInOne:
                    displayName = Resources.PRT_LAYOUT_2in1;
                    break;

                case LayoutType.FourInOne:
                    displayName = Resources.PRT_LAYOUT_4in1;
                    break;
            }

            return displayName;
        }

        /// <summary>
        /// 両面印刷種類の表示名を取得
        /// </summary>
        /// <param name="duplex">両面印刷種類</param>
        /// <returns>表示名</returns>
        public String Get(Duplex duplex)
        {
            // Off, LongEdge and ShortEdge are the only duplex values with labels; anything else
            // returns "".
            String displayName = "";
            switch (duplex)
            {
                case Duplex.Off:
                    displayName = Resources.PRT_DUPLEX_OFF;
                    break;

                case Duplex.LongEdge:
                    displayName = Resources.PRT_DUPLEX_LONG_EDGE;
                    break;

                case Duplex.ShortEdge:
                    displayName = Resources.PRT_DUPLEX_SHORT_EDGE;
                    break;
            }
            return displayName;
        }

        /// <summary>
        /// プリントカラーの表示名を取得
        /// </summary>
        /// <param name="printColorType">プリント色種類</param>
        /// <returns>表示名</returns>
        public String Get(PrintColor printColorType)
        {
            // Only BlackWhite and Color are mapped, to the mono and color resources; any other
            // PrintColor returns "".
            String displayName = "";
            switch (printColorType)
            {
                case PrintColor.BlackWhite:
                    displayName = Resources.PRT_COLO_TYPE_MONO;
                    break;

                case PrintColor.Color:
                    displayName = Resources.PRT_COLO_TYPE_COLOR;
                    break;
            }
            return displayName;
        }

        /// <summary>
        /// 印刷品質の表示名を取得
        /// </summary>
        /// <param name="printQualityType">印刷品質</param>
        /// <returns>表示名</returns>
        public String Get(PrintQualityType printQualityType)
        {
            // The four quality levels each map to one resource; an unlisted PrintQualityType
            // returns the empty string.
            String displayName = "";
            switch (printQualityType)
            {
                case PrintQualityType.Fast:
                    displayName = Resources.PRT_QUALITY_FAST;
                    break;

                case PrintQualityType.Normal:
                    displayName = Resources.PRT_QUALITY_NORMAL;
                    break;

                case PrintQualityType.High:
                    displayName = Resources.PRT_QUALITY_HIGH;
                    break;

                case PrintQualityType.Photo:
                    displayName = Resources.PRT_QUALITY_PHOTO;
                    break;
            }
            return displayName;
        }

        /// <summary>
        /// 設定種類の表示名を取得
        /// </summary>
        /// <param name="settingType">設定種類</param>
        /// <returns>表示名</returns>
        public string Get(SettingType settingType)
        {
            // This returns the heading for a whole setting row, not the label for a value. Print
            // settings use PRT_ resources and scan settings use SCN_ resources, and PaperSource is
            // labelled with the scan document-size heading.
            switch (settingType)
            {
                case SettingType.Borderless:
                    return Resources.PRT_BORDERLESS_PRINT;
                case SettingType.ColorType:
                    return Resources.PRT_COLO_TYPE;
                case SettingType.Duplex:
                    return Resources.PRT_DUPLEX;
                case SettingType.Layout:
                    return Resources.PRT_LAYOUT;
                case SettingType.MediaType:
                    return Resources.PRT_MEDIA_TYPE;
                case SettingType.PaperSize:
                    return Resources.PRT_PAPER_SIZE;
                case SettingType.Quality:
                    return Resources.PRT_QUALITY;
                case SettingType.PaperSource:
                    return Resources.SCN_DOCUMENT_SIZE;
                case SettingType.ScanColorType:
                    return Resources.SCN_COLOR_SETTING;
                case SettingType.ScanDuplex:
                    return Resources.SCN_DUPLEX;
                case SettingType.Resolution:
                    return Resources.SCN_RESOLUTION;
                // An unmapped SettingType gives string.Empty, the same empty result the
                // value-label methods above give.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 画面の表示名を取得
        /// </summary>
        /// <param name="page">ページ</param>
        /// <returns>表示名</returns>
        public string Get(Pages page)
        {
            // Each page value maps to a window title; pages not listed, or new enum members, get
            // an empty title.
            switch (page)
            {
                case Pages.PrintPhoto:
                    return Resources.PRT_PHOTO_PRINT_WINDOWTITLE;
                case Pages.PrintDocument:
                    return Resources.PRT_DOCUMENT_PRINT_WINDOWTITLE;
                case Pages.PrintPreview:
                    return Resources.PRT_PRINT_PREVIEW_WINDOWTITLE;
                case Pages.Scan:
                    return Resources.SCN_SCAN_WINDOWTITLE;
                case Pages.ScanPreview:
                    return Resources.SCN_SCAN_PREVIEW_WINDOWTITLE;
                case Pages.Info:
                    return Resources.INF_INFORMATION_WINDOWTITLE;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// スキャン済みドキュメントの出力先を取得
        /// </summary>
        /// <param name="action">出力先</param>
        /// <returns>表示名</returns>
        public string Get(ScanAction action)
        {
            // Three destinations for scanned output have labels, and the Preview action is
            // labelled with the open-in-application text. Other actions return string.Empty.
            switch (action)
            {
                case ScanAction.SaveToPC:
                    return Resources.SCN_SAVE_TO_PC_FUNCTION;
                case ScanAction.Preview:
                    return Resources.SCN_OPEN_IN_APPLICATION_FUNCTION;
                case ScanAction.Attach:
                    return Resources.SCN_ATTACH_TO_EMAIL_AND_SEND;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// ファイル形式を取得
        /// </summary>
        /// <param name="fileType">ファイル形式</param>
        public string Get(FileType fileType)
        {
            // File-type names are fixed literals and are not localized, so the same text appears
            // whatever the UI language. PDFA shows as "PDF/A", and the Office formats get an "MS "
            // prefix.
            switch (fileType)
            {
                case FileType.Bitmap:
                    return "Bitmap";
                case FileType.JPEG:
                    return "JPEG";
                case FileType.TIFF:
                    return "TIFF";
                case FileType.PNG:
                    return "PNG";
                case FileType.GIF:
                    return "GIF";
                case FileType.XPS:
                    return "XPS";
                case FileType.PDF:
                    return "PDF";
                case FileType.PDFA:
                    return "PDF/A";
                case FileType.Word:
                    return "MS Word";
                case FileType.Excel:
                    return "MS Excel";
                case FileType.PowerPoint:
                    return "MS PowerPoint";
                case FileType.Text:
                    return "Text";
                case FileType.RTF:
                    return "RTF";
                // An unlisted FileType returns string.Empty, not null.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 原稿サイズを取得
        /// </summary>
        /// <param name="documentSize">原稿サイズ</param>
        /// <returns>表示名</returns>
        public string Get(UIDocumentSize documentSize, ILocalizeService localizeService)
        {
            // Auto-detection is checked first and wins. A UIDocumentSize with IsAutoDetection true
            // and DocumentSize set to A4 still shows the auto label, not the A4 label.
            if (documentSize.IsAutoDetection)
            {
                return Resources.SCN_DOCUMENT_SIZE_AUTO;
            }

            // DocumentSize can be null. When it is null and auto-detection is off, the switch is
            // skipped and the method ends with string.Empty.
            if (documentSize.DocumentSize != null)
            {
                switch (documentSize.DocumentSize)
                {
                    case DocumentSize.A4:
                        return Resources.SCN_DOCUMENT_SIZE_A4;
                    case DocumentSize.B5:
                        return Resources.SCN_DOCUMENT_SIZE_B5;
                    case DocumentSize.Letter:
                        return Resources.SCN_DOCUMENT_SIZE_LETTER;
                    // Seven sizes depend on the region here: Hagaki, PhotoL, Photo2L,
                    // BusinessCard, BusinessCard90x60, IndexCard and Hagaki2. Each asks
                    // IsInchNotation and returns its _INCH resource for the US or Canada,
                    // otherwise the plain resource.
                    case DocumentSize.Hagaki:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            return Resources.SCN_DOCUMENT_SIZE_POST_CARD_INCH;
                        }
                        return Resources.SCN_DOCUMENT_SIZE_POST_CARD;
                    case DocumentSize.PhotoL:
                        // Like Hagaki, PhotoL calls localizeService, so a null service throws only
                        // when one of the seven region-dependent sizes is selected.
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            return Resources.SCN_DOCUMENT_SIZE_PHOTO_L_INCH;
                        }
                        return Resources.SCN_DOCUMENT_SIZE_PHOTO_L;
                    case DocumentSize.Photo2L:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            return Resources.SCN_DOCUMENT_SIZE_PHOTO_2L_INCH;
                        }
                        return Resources.SCN_DOCUMENT_SIZE_PHOTO_2L;
                    case DocumentSize.BusinessCard:
                        // Both business-card sizes use the same inch-or-metric choice as the photo
                        // sizes.
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            return Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH;
                        }
                        return Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD;
                    case DocumentSize.BusinessCard90x60:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            return Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH;
                        }
                        return Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60;
                    // Japanese5x7 has a single label and never reads the region, even though the
                    // nearby postcard and photo sizes do.
                    case DocumentSize.Japanese5x7:
                        return Resources.SCN_DOCUMENT_SIZE_HAGAKI;
                    // From Legal to Executive every size has one fixed label and ignores the
                    // region.
                    case DocumentSize.Legal:
                        return Resources.SCN_DOCUMENT_SIZE_LEGAL;
                    case DocumentSize.A3:
                        return Resources.SCN_DOCUMENT_SIZE_A3;
                    case DocumentSize.B4:
                        return Resources.SCN_DOCUMENT_SIZE_B4;
                    case DocumentSize.Ledger:
                        return Resources.SCN_DOCUMENT_SIZE_LEDGER;
                    case DocumentSize.A5:
                        return Resources.SCN_DOCUMENT_SIZE_A5;
                    case DocumentSize.B6:
                        return Resources.SCN_DOCUMENT_SIZE_B6;
                    case DocumentSize.A6:
                        return Resources.SCN_DOCUMENT_SIZE_A6;
                    case DocumentSize.Executive:
                        return Resources.SCN_DOCUMENT_SIZE_EXECUTIVE;
                    case DocumentSize.IndexCard:
                        // IndexCard and Hagaki2 go back to the region-dependent pattern, with an
                        // _INCH label for the US and Canada.
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            return Resources.SCN_DOCUMENT_SIZE_INDEX_CARD_INCH;
                        }
                        return Resources.SCN_DOCUMENT_SIZE_INDEX_CARD;
                    case DocumentSize.Hagaki2:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            return Resources.SCN_DOCUMENT_SIZE_POST_CARD_2_INCH;
                        }
                        return Resources.SCN_DOCUMENT_SIZE_POST_CARD_2;
                    // Folio, the regional legal sizes and the two long-paper sizes each have one
                    // fixed label.
                    case DocumentSize.Folio:
                        return Resources.SCN_DOCUMENT_SIZE_FOLIO;
                    case DocumentSize.MexicanLegal:
                        return Resources.SCN_DOCUMENT_SIZE_MEXICO_LEGAL;
                    case DocumentSize.IndiaLegal:
                        return Resources.SCN_DOCUMENT_SIZE_INDIA_LEGAL;
                    case DocumentSize.LongPaperNarrowWidth:
                        return Resources.SCN_DOCUMENT_SIZE_LONG_PAPER_NARROW_WIDTH;
                    case DocumentSize.LongPaperNormalWidth:
                        return Resources.SCN_DOCUMENT_SIZE_LONG_PAPER_NORMAL_WIDTH;
                }
            }

            // This is reached when DocumentSize is null or holds a value the switch does not list;
            // both give an empty label.
            return string.Empty;
        }

        /// <summary>
        /// スキャン色タイプを取得
        /// </summary>
        /// <param name="scanColorType">スキャン色タイプ</param>
        /// <returns>表示名</returns>
        public string Get(ScanColorType scanColorType)
        {
            // The four scan color modes map one-to-one to resources; any other ScanColorType gives
            // string.Empty.
            switch (scanColorType)
            {
                case ScanColorType.BlackWhite:
                    return Resources.SCN_COLOR_SETTING_BLACK_WHITE;
                case ScanColorType.Gray:
                    return Resources.SCN_COLOR_SETTING_GRAY;
                case ScanColorType.TrueGray:
                    return Resources.SCN_COLOR_SETTING_TRUE_GRAY;
                case ScanColorType.Color:
                    return Resources.SCN_COLOR_SETTING_COLOR;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 解像度を取得
        /// </summary>
        /// <param name="resolution">解像度</param>
        /// <returns>表示名</returns>
        public string Get(Resolution resolution)
        {
            // Only the horizontal dpi chooses the label, and Ydpi is never read. For example, a
            // Resolution with Xdpi 300 and Ydpi 600 still shows the 300x300 label.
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
                // An Xdpi value outside the seven listed, such as 75 or 250, has no label and
                // returns string.Empty.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// デバイス選択状態を取得
        /// </summary>
        /// <param name="deviceSelectState">デバイス選択状態</param>
        /// <returns>表示名</returns>
        public string Get(DeviceSelectState deviceSelectState)
        {
            // USB is the only selection state with a label; every other DeviceSelectState returns
            // string.Empty.
            switch (deviceSelectState)
            {
                case DeviceSelectState.USB:
                    return Resources.DEV_INTERFACE_USB;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// ダイアログ種類の表示名を取得
        /// </summary>
        /// <param name="dialogType">ダイアログ種類</param>
        /// <returns>表示名</returns>
        public string Get(DialogType dialogType)
        {
            switch (dialogType)
            {
                // PrintSettings and ScanSettings return the same all-settings window title.
                // Preview uses the save-to-PC window title, and any other dialog type returns "".
                case DialogType.PrintSettings:
                    return Resources.APP_ALLSETTING_WINDOWTITLE;
                case DialogType.ScanSettings:
                    return Resources.APP_ALLSETTING_WINDOWTITLE;
                case DialogType.Preview:
                    return Resources.SCN_SAVE_TO_PC_WINDOWTITLE;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// インフォメーションカテゴリを取得
        /// </summary>
        /// <param name="informationCategory">インフォメーションカテゴリ</param>
        /// <returns>表示名</returns>
        public string Get(InformationCategory informationCategory)
        {
            // Each of the five information categories maps to one INF_CATEGORY resource; unlisted
            // values return string.Empty.
            switch (informationCategory)
            {
                case InformationCategory.Procuct:
                    return Resources.INF_CATEGORY_PRODUCT;
                case InformationCategory.Account:
                    return Resources.INF_CATEGORY_ACCOUNT;
                case InformationCategory.Workflow:
                    return Resources.INF_CATEGORY_WORKFLOW;
                case InformationCategory.Key:
                    return Resources.INF_CATEGORY_SCANKEY;
                case InformationCategory.Other:
                    return Resources.INF_CATEGORY_OTHER;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// インフォメーション種類を取得
        /// </summary>
        /// <param name="informationType">インフォメーション種類</param>
        /// <returns>表示名</returns>
        public string Get(InformationType informationType)
        {
            // Only Version and License have window titles; any other information type gives an
            // empty string.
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
        /// OCR言語を取得
        /// </summary>
        /// <param name="languageID">言語ID</param>
        /// <returns>表示名</returns>
        public string GetOCRLanguage(string languageID)
        {
            // The language ID is matched by exact, case-sensitive string comparison, with no
            // trimming or normalising. A null ID or an unknown code falls to the default case and
            // returns null.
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
                case "no":
                    return Resources.SCN_OCR_LANGUAGE_NOR;
                case "sv":
                    return Resources.SCN_OCR_LANGUAGE_SWE;
                case "da":
                    return Resources.SCN_OCR_LANGUAGE_DAN;
                // The Chinese codes must be written in lower case. "zh-cn" matches, but "zh-CN"
                // does not and returns null.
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

                // This code uses an upper-case region part, unlike the Chinese codes, so only
                // "pt-BR" matches; "pt-br" returns null. Plain "pt" has its own label.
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

                // Unlike most methods here, an unknown language gives null, not an empty string,
                // so callers must check for null before using the result as text.
                default:
                    return null;
            }
        }

        /// <summary>
        /// 詳細設定カテゴリを取得
        /// </summary>
        /// <param name="advancedScanSettingCategory">詳細設定カテゴリ</param>
        /// <returns>表示名</returns>
        public string Get(AdvancedScanSettingCategory advancedScanSettingCategory)
        {
            // Each of the five advanced-setting categories maps to one heading resource.
            switch (advancedScanSettingCategory)
            {
                case AdvancedScanSettingCategory.BasicSetting:
                    return Resources.SCN_CATEGOLY_BASIC_SETTING;
                case AdvancedScanSettingCategory.DocumentCorrection:
                    return Resources.SCN_CATEGOLY_DOCUMENT_CORRECTION;
                case AdvancedScanSettingCategory.ImageCorrection:
                    return Resources.SCN_CATEGOLY_IMAGE_CORRECTION;
                case AdvancedScanSettingCategory.TextCorrection:
                    return Resources.SCN_CATEGOLY_TEXT_CORRECTION;
                case AdvancedScanSettingCategory.FeedControl:
                    return Resources.SCN_CATEGOLY_FEED_CONTROL;
                // An unlisted category returns null rather than string.Empty, the same as
                // GetOCRLanguage.
                default:
                    return null;
            }
        }

        /// <summary>
        /// 消耗品ラベルを取得する
        /// </summary>
        public string GetSupplyCartridgeLabel(DeviceInfoCapability.Types.DeviceCategory category)
        {
            // The cartridge label depends on the device category: ink devices get the
            // ink-cartridge label and the SL device category gets the toner-cartridge label.
            switch (category)
            {
                case DeviceInfoCapability.Types.DeviceCategory.DeviceCategoryInk:
                    return Resources.DEV_INK_CARTRIDGE_MODEL;
                case DeviceInfoCapability.Types.DeviceCategory.DeviceCategorySLDevice:
                    return Resources.DEV_TONER_CARTRIDGE_MODEL;
                // Any other device category returns null, so callers must handle a missing label.
                default:
                    return null;
            }
        }
        #endregion
    }
}
