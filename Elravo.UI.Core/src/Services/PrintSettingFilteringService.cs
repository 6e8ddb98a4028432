/*
 * Builds the option lists that a print-settings screen can offer, with one public method per
 * setting, each returning a new list. Most methods intersect a fixed static template with the
 * matching list from the PrintCapability. The result therefore keeps the template's order, drops
 * duplicates, and drops any value the template does not name. A few methods instead copy the
 * capability list, or the template, as it is. The device category (Mfp or Slm), the PrintSource
 * and the current region then decide whether a setting applies at all, giving an empty list when
 * it does not, and media sizes get a further per-size check in ShouldShowMediaSize.
 */
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// 印刷機能情報から要素リストを作成するサービス
    /// </summary>
    public class PrintSettingFilteringService : IPrintSettingFilteringService
    {
        #region FilterTarget

        /// <summary>
        /// ???????
        /// </summary>
        private static readonly PrintMediaType[] mediaTypeTemplate = 
        {
            PrintMediaType.Plain,
            PrintMediaType.PhotoPaperGlossy,
            PrintMediaType.PhotoPaperMatte,
            PrintMediaType.INKJET_PAPER,
            PrintMediaType.CdR
        };

        /// <summary>
        /// ??????
        /// </summary>
        private static readonly MediaSize[] mediaSizeTemplate =
        {
            MediaSize.MEDIASIZE_UNKNOWN,
            MediaSize.MEDIASIZE_ISO_A4,
            MediaSize.MEDIASIZE_ISO_A5,
            MediaSize.MEDIASIZE_ISO_A6,
            MediaSize.MEDIASIZE_NA_LETTER,
            MediaSize.NaInvoice,
            MediaSize.CustomA4203x297mm,
            MediaSize.Size2l,
            MediaSize.MEDIASIZE_JP_HAGAKI,
            MediaSize.OufukuHagaki,
            MediaSize.Size4x5,
            MediaSize.CustomW100xH148mm,
            MediaSize.Size5x7,
            MediaSize.Size8x10,
            MediaSize.Size16x20,

            MediaSize.JapaneseQuaterPostcard,
            MediaSize.NaGovtLetter,
            MediaSize.MEDIASIZE_NA_LEGAL,
            MediaSize.JapaneseEnvChouNo3,
            MediaSize.JapaneseEnvChouNo4,
            MediaSize.MEDIASIZE_ISO_C5,
            MediaSize.IsoDl,
        };

        /// <summary>
        /// 链¤??????????????????
        /// </summary>
        private static readonly bool[] borderlessTemplate =
        {
            true,
            false
        };

        /// <summary>
        /// ??????
        /// </summary>
        private static readonly LayoutType[] layoutTypeTemplate =
        {
            LayoutType.Off,
            LayoutType.N2Up,
            LayoutType.N4Up,
            LayoutType.N6Up,
            LayoutType.N9Up,
            LayoutType.N16Up
        };

        /// <summary>
        /// ???????
        /// </summary>
        private static readonly Duplex[] duplexTemplate =
        {
            Duplex.SIMPLEX,
            Duplex.FLIP_ON_LONG_EDGE
        };

        /// <summary>
        /// ??????
        /// </summary>
        private static readonly PrintColor[] printColorTypeTemplate =
        {
            PrintColor.FULL_COLOR,
            PrintColor.Monochrome,
            PrintColor.GRAY_SCALE,
        };

        /// <summary>
        /// ????
        /// </summary>
        private static readonly PrintQualityType[] printQualityTypeTemplate =
        {
            PrintQualityType.Fast,
            PrintQualityType.Normal,
            PrintQualityType.High,
        };

        /// <summary>
        /// ?????
        /// </summary>
        private static readonly PrintInputTray[] printInputTrayTemplate =
        {
            PrintInputTray.Auto,
            PrintInputTray.TRAY1,
            PrintInputTray.TRAY2,
            PrintInputTray.Mp
        };

        /// <summary>
        /// ?????
        /// </summary>
        private static readonly PrintOutputBin[] printOutputBinTemplate =
        {
            PrintOutputBin.Auto,
            PrintOutputBin.Bin1,
            PrintOutputBin.Bin2,
        };

        /// <summary>
        /// 定形紙切れ時の代替排紙先使用無し時標準に切り替え
        /// </summary>
        private static readonly bool[] useStandardOutputBinWhenFullTemplate =
        {
            true,
            false
        };

        #endregion

        #region PrintCapabilityFiltering

        /// <summary>
        /// 印刷機能から用紙種別の要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>用紙種別の要素リスト</returns>
        public List<PrintMediaType> GetMediaTypeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Media types are offered only for photo printing on an Mfp device; every other
            // combination of category and source gets a new, empty list rather than null.
            if (deviceInfo.Category != DeviceInfoCapability.Types.DeviceCategory.Mfp
                || printSource != PrintSource.Photo)
            {
                return new List<PrintMediaType>();
            }

            // Intersect keeps template order, so a capability list of CdR, Plain, PhotoPaperMatte
            // yields Plain, PhotoPaperMatte, CdR; the Where then removes CdR unless the current
            // region is Japan.
            var region = localizeService.GetCurrentRegion();
            return new List<PrintMediaType>(mediaTypeTemplate.Intersect(capability.MediaTypesList)
              .Where(type => type != PrintMediaType.CdR || region == Region.Japan));
        }

        /// <summary>
        /// 印刷機能から用紙サイズの要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>用紙サイズ要素リスト</returns>
        public List<MediaSize> GetMediaSizeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Each size that both the device reports and the template names is passed through
            // ShouldShowMediaSize, which reads the region and checks the device category again for
            // every candidate; sizes outside the template are never offered, whatever the device
            // reports.
            return new List<MediaSize>(
                mediaSizeTemplate.Intersect(capability.MediaSizesList)
                    .Where(size => this.ShouldShowMediaSize(size, deviceInfo, localizeService, printSource)));
        }

        /// <summary>
        /// 印刷機能からフチなし設定の要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>フチなし設定の要素リスト</returns>
        public List<bool> GetBorderlessList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Borderless needs all three conditions together: the capability's BorderlessSupport
            // flag, an Mfp device and photo printing.
            if (!capability.BorderlessSupport
                || deviceInfo.Category != DeviceInfoCapability.Types.DeviceCategory.Mfp
                || printSource != PrintSource.Photo)
            {
                return new List<bool>();
            }

            // The values come from the template rather than the capability, so the list is true
            // followed by false.
            return new List<bool>(borderlessTemplate);
        }

        /// <summary>
        /// 印刷機能からレイアウトの要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>レイアウトの要素リスト</returns>
        public List<LayoutType> GetLayoutTypeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Photo printing never offers layouts; other sources get the device's layouts filtered
            // to and ordered by the template, with Off first.
            return printSource == PrintSource.Photo
              ? new List<LayoutType>()
              : new List<LayoutType>(layoutTypeTemplate.Intersect(capability.LayoutsList));
        }

        /// <summary>
        /// 印刷機能から両面設定の要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>両面設定の要素リスト</returns>
        public List<Duplex> GetDuplexList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Duplex is offered only when the capability flag is set and the source is not Photo.
            if (!capability.DuplexSupport || printSource == PrintSource.Photo)
            {
                return new List<Duplex>();
            }

            // No duplex mode list from the capability is consulted here; the result is the two
            // template entries, SIMPLEX then FLIP_ON_LONG_EDGE.
            return new List<Duplex>(duplexTemplate);

        }

        /// <summary>
        /// 印刷機能からカラー設定の要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>カラー設定の要素リスト</returns>
        public List<PrintColor> GetPrintColorTypeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Colour options ignore device category, region and source; only the template
            // intersection applies, in FULL_COLOR, Monochrome, GRAY_SCALE order.
            return new List<PrintColor>(printColorTypeTemplate.Intersect(capability.ColorsList));
        }

        /// <summary>
        /// 印刷機能から印刷品質の要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>印刷品質の要素リスト</returns>
        public List<PrintQualityType> GetPrintQualityTypeList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // For example, a capability list of High, Fast, Normal gives Fast, Normal, High after
            // the intersection; Document printing then drops Fast and returns Normal, High, while
            // Photo, Cloud and other sources keep all three.
            var list = printQualityTypeTemplate.Intersect(capability.PageOutputQualitiesList);
            return printSource == PrintSource.Document
              ? new List<PrintQualityType>(list.Where(type => type != PrintQualityType.Fast))
              : new List<PrintQualityType>(list);
        }

        /// <summary>
        /// 印刷機能から解像度の要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>解像度の要素リスト</returns>
        public List<Resolution> GetResolutionList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Resolutions are copied straight from the capability with no template, so the order
            // and any duplicates are exactly those the device reports.
            return new List<Resolution>(capability.ResolutionsList);
        }

        /// <summary>
        /// 印刷機能から給紙トレイの要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>給紙トレイの要素リスト</returns>
        public List<PrintInputTray> GetPrintInputTrayList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Input trays apply only to Slm devices; Mfp and any other category get an empty list,
            // regardless of print source.
            return deviceInfo.Category != DeviceInfoCapability.Types.DeviceCategory.Slm
              ? new List<PrintInputTray>()
              : new List<PrintInputTray>(printInputTrayTemplate.Intersect(capability.TraysList));
        }

        /// <summary>
        /// 印刷機能から排出ビンの要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>排出ビンの要素リスト</returns>
        public List<PrintOutputBin> GetPrintOutputBinList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Same rule as the input trays: only Slm devices get output bins, filtered to Auto,
            // Bin1 and Bin2 in that order.
            return deviceInfo.Category != DeviceInfoCapability.Types.DeviceCategory.Slm
              ? new List<PrintOutputBin>()
              : new List<PrintOutputBin>(printOutputBinTemplate.Intersect(capability.OutputBinsList));
        }

        /// <summary>
        /// 印刷機能から定形紙切れ時の代替排紙先使用無し時標準に切り替えの要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>定形紙切れ時の代替排紙先使用無し時標準に切り替えの要素リスト</returns>
        public List<bool> GetUseStandardOutputBinWhenFullList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Like the tray and bin lists, this option depends on the Slm category alone and
            // ignores the capability entirely.
            if (deviceInfo.Category != DeviceInfoCapability.Types.DeviceCategory.Slm)
            {
                return new List<bool>();
            }

            // The list is the template's true then false.
            return new List<bool>(useStandardOutputBinWhenFullTemplate);
        }

        /// <summary>
        /// 印刷機能から拡大縮小の要素リストを取得する
        /// </summary>
        /// <param name="capability">印刷機能</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">印刷する機能</param>
        /// <returns>拡大縮小の要素リスト</returns>
        public List<PrintScaling.Types.ScalingType> GetScalingList(PrintCapability capability, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Scaling types, like resolutions, are copied unfiltered and in device order from the
            // capability.
            return new List<PrintScaling.Types.ScalingType>(capability.ScalingTypesList);
        }

        #endregion

        #region MediaTypeOptimization

        /// <summary>
        /// ???????
        /// </summary>
        /// <param name="size">?????</param>
        /// <param name="deviceInfo">?????</param>
        /// <param name="localizeService">LocalizeService</param>
        /// <param name="printSource">????</param>
        /// <returns>???????????????</returns>
        private bool ShouldShowMediaSize(MediaSize size, DeviceInfoCapability deviceInfo, ILocalizeService localizeService, PrintSource printSource)
        {
            // Each branch assigns ret once, and sizes not named in a case fall to false. Template
            // entries such as MEDIASIZE_UNKNOWN, A6, Hagaki, Size4x5 and Size16x20 are therefore
            // never shown on either category.
            bool ret;
            // The region is fetched on every call, so it reflects the setting at the moment
            // GetMediaSizeList runs.
            var region = localizeService.GetCurrentRegion();
            if (deviceInfo.Category == DeviceInfoCapability.Types.DeviceCategory.Mfp)
            {
                // The device table is resolved from the MvvmCross container on each Mfp call and
                // is used only for the A5 and NaInvoice cases, keyed on the model name.
                var table = Mvx.Resolve<IDeviceTableService>();
                switch (size)
                {
                    // A4 and Letter are shown on every Mfp, regardless of source or region.
                    case MediaSize.MEDIASIZE_ISO_A4:
                    case MediaSize.MEDIASIZE_NA_LETTER:
                        ret = true;
                        break;
                    // These office and envelope sizes are hidden for photo printing and shown for
                    // Document, Cloud or any other source.
                    case MediaSize.CustomA4203x297mm:
                    case MediaSize.NaGovtLetter:
                    case MediaSize.MEDIASIZE_NA_LEGAL:
                    case MediaSize.MEDIASIZE_ISO_C5:
                    case MediaSize.IsoDl:
                        ret = printSource != PrintSource.Photo;
                        break;
                    case MediaSize.MEDIASIZE_ISO_A5:
                        ret = table.ShouldShowA5Print(deviceInfo.ModelName);
                        break;
                    // NaInvoice is shown when the table's half-letter check accepts the model.
                    case MediaSize.NaInvoice:
                        ret = table.ShouldShowHalfLetterPrint(deviceInfo.ModelName);
                        break;
                    // Photo-only sizes: shown for Photo, hidden for every other source.
                    case MediaSize.CustomW100xH148mm:
                    case MediaSize.Size5x7:
                    case MediaSize.Size8x10:
                        ret = printSource == PrintSource.Photo;
                        break;
                    // Size2l needs both photo printing and the Japan region; for example, Photo in
                    // any other region gives false.
                    case MediaSize.Size2l:
                        ret = printSource == PrintSource.Photo && region == Region.Japan;
                        break;

                    // Chou envelopes need a non-photo source and a region that IsEastAsia accepts;
                    // the Slm branch below accepts only No3.
                    case MediaSize.JapaneseEnvChouNo3:
                    case MediaSize.JapaneseEnvChouNo4:
                        ret = printSource != PrintSource.Photo && localizeService.IsEastAsia(region);
                        break;
                    default:
                        ret = false;
                        break;
                }
            }
            else if (deviceInfo.Category == DeviceInfoCapability.Types.DeviceCategory.Slm)
            {
                // Slm devices have a shorter list: besides A4 and Letter, only NaGovtLetter,
                // Legal, C5 and Chou No3, none of them for Photo. CustomA4203x297mm, IsoDl, A5,
                // NaInvoice and the photo sizes all fall to false here.
                switch (size)
                {
                    case MediaSize.MEDIASIZE_ISO_A4:
                    case MediaSize.MEDIASIZE_NA_LETTER:
                        ret = true;
                        break;
                    case MediaSize.NaGovtLetter:
                    case MediaSize.MEDIASIZE_NA_LEGAL:
                    case MediaSize.MEDIASIZE_ISO_C5:
                        ret = printSource != PrintSource.Photo;
                        break;
                    case MediaSize.JapaneseEnvChouNo3:
                        ret = printSource != PrintSource.Photo && localizeService.IsEastAsia(region);
                        break;
                    default:
                        ret = false;
                        break;
                }
            }
            else
            {
                // Any category other than Mfp or Slm shows no media size, so GetMediaSizeList
                // returns an empty list for it.
                ret = false;
            }

            return ret;
        }
        #endregion
    }
}
