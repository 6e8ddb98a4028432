/*
 * Defines the JSON data contracts for the analyze response and for each Excel sheet's print
 * settings. GetTotalPages chooses which of the two page-count fields applies, based on the
 * conversion engine. ExcelPrinterSetting puts typed wrappers over raw serialized members: paper
 * size is stored as an enum name string and orientation as a nullable int. Choosing a
 * PrintFitToPageType rewrites the serialized scaling fields, so the serialized object carries the
 * fit behavior. A fixed table maps descriptor MediaSize values onto PaperSizeEnum.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Elravo.Libraries.Common
{
    /// <summary>
    /// 【アップロードデータの情報取得】
    /// "fileInfo/Analyze"にPOSTしたリクエストに対するレスポンス
    /// </summary>
    [DataContract()]
    public class CPAnalyzeResponse : CPResponseBase
    {
        /// <summary> 予想残り時間 </summary>
        [DataMember()]
        public double? leftTime { get; set; }
        /// <summary> 総ページ数(excel以外) </summary>
        [DataMember()]
        public int? totalPage { get; set; }

        /// <summary> 総ページ数(excelのみ使用) </summary>
        [DataMember()]
        public int? TotalPageCount { get; set; }
        /// <summary>
        /// Excelのシート情報(excel以外)
        /// </summary>
        [DataMember()]
        public List<ExcelPrinterSetting> ExcelPrinterSettingList { get; set; }

        /// <summary>
        /// 変換エンジンに応じて変換対象ページ数をTotalPageCountかTotalPageから取得
        /// </summary>
        /// <param name="engine"></param>
        /// <returns>変換対象ページ数　取得できなかったときはnull</returns>
        public int? GetTotalPages( CloudProcessorAccessor.ConvertEngine engine )
        {
            // Excel and ExcelTabilly engines read TotalPageCount and every other engine reads
            // totalPage, so for an Excel engine a response that sets only totalPage yields null.
            switch ( engine )
            {
                case CloudProcessorAccessor.ConvertEngine.Excel: //Excel系ファイル
                case CloudProcessorAccessor.ConvertEngine.ExcelTabilly: //Excel系ファイル(ゆとぎ)
                    return this.TotalPageCount;

                default:
                    return this.totalPage;
            }
        }
    }

    /// <summary>
    /// Excelプリンター設定情報
    /// </summary>
    [DataContract()]
    public class ExcelPrinterSetting
    {
        /// <summary>
        /// 用紙サイズ
        /// </summary>
        public PaperSizeEnum PaperSizeEnum
        {
            // Parses the stored name string. A null, empty or unrecognized string yields
            // xlPaperUnknown instead of throwing, and the setter stores the enum name so the value
            // round-trips.
            get => System.Enum.TryParse<PaperSizeEnum>( PaperSize, out var type ) ? type : PaperSizeEnum.xlPaperUnknown;
            set => PaperSize = value.ToString();
        }

        /// <summary>
        /// シート名
        /// </summary>
        [DataMember()]
        public string SheetName { get; set; }

        /// <summary>
        /// スケール方式
        /// </summary>
        [DataMember()]
        public int? ScalingMode { get; set; }

        /// <summary>
        /// 拡大率
        /// </summary>
        [DataMember()]
        public int? ScalingRanges { get; set; }

        /// <summary>
        /// 変換ページ指定
        /// </summary>
        public ConvertRange? Range { get; set; }

        /// <summary>
        /// 枚数押し込めX方向
        /// </summary>
        [DataMember()]
        public int? ScalingPageX { get; set; }

        /// <summary>
        /// 枚数押し込めY方向
        /// </summary>
        [DataMember()]
        public int? ScalingPageY { get; set; }

        /// <summary>
        /// 方向設定
        /// </summary>
        public PageOrientationEnum PageOrientationEnum
        {
            // A null PageOrientation maps to Unknown. Any other integer is cast through
            // Enum.ToObject, so values outside the defined members pass through unchecked. Setting
            // Unknown stores its integer value rather than null.
            get => PageOrientation is null ? PageOrientationEnum.Unknown : (PageOrientationEnum)System.Enum.ToObject( typeof(PageOrientationEnum), PageOrientation );
            set => PageOrientation = (int)value;
        }

        /// <summary>
        /// 拡大縮小印刷の方法
        /// </summary>
        public PrintFitToPageType PrintFitToPageType
        {
            get => printFitToPageType;
            set
            {
                // The field must be stored before UpdateExcelPrinterSetting is called, because
                // that method switches on the field and not on the incoming value.
                printFitToPageType = value;
                UpdateExcelPrinterSetting();
            }
        }

        #region Private Members
        /// <summary>
        /// 方向設定
        /// </summary>
        [DataMember()]
        private int? PageOrientation { get; set; }
        /// <summary>
        /// 用紙サイズ
        /// </summary>
        [DataMember()]
        private string PaperSize { get; set; }
        /// <summary>
        /// 拡大縮小印刷の方法
        /// </summary>
        PrintFitToPageType printFitToPageType;

        /// <summary>
        /// PDFの各ページ数（現状未使用）
        /// </summary>
        [DataMember()]
        public int? PageCount { get; set; }
        /// <summary>
        /// 選択ページ指定（現状未使用）
        /// 例）「1,2,3」「1-15」「5,10-13」など
        /// </summary>
        [DataMember()]
        public string PageCountRange { get; set; }
        /// <summary>
        /// 印刷するかどうか(未備考）
        /// </summary>
        [DataMember()]
        public string SheetEnabled { get; set; }

        /// <summary>
        /// 拡大縮小印刷（印刷指定Excel）の際の挙動をセットする
        /// </summary>
        void UpdateExcelPrinterSetting()
        {
            // Translates printFitToPageType into the serialized scaling fields. It runs from the
            // PrintFitToPageType setter, so the scaling fields follow that property whenever it is
            // assigned.
            const int printNumNoFit = 32567;
        
            switch( printFitToPageType )
            {
                // Each case writes ScalingMode and the page grid. FitToNomal and FitToSheet also
                // reset ScalingRanges, to 100 and 0. FitToWidth and FitToHeight leave whatever
                // ScalingRanges held before.
                case PrintFitToPageType.FitToNomal:
                    ScalingMode = 0;
                    ScalingPageX = 1;
                    ScalingPageY = 1;
                    ScalingRanges = 100;
                    break;
                
                case PrintFitToPageType.FitToSheet:
                    ScalingMode = 1;
                    ScalingRanges = 0;
                    ScalingPageX = 1;
                    ScalingPageY = 1;
                    break;
                
                case PrintFitToPageType.FitToWidth:
                    ScalingMode = 1;
                    ScalingPageX = 1;
                    // For FitToWidth the page grid is X=1 by Y=printNumNoFit, and FitToHeight
                    // swaps the two. The fitted axis is held to one page and the other axis
                    // receives the constant. An enum value with no case leaves every field
                    // untouched.
                    ScalingPageY = printNumNoFit;
                    break;
                
                case PrintFitToPageType.FitToHeight:
                    ScalingMode = 1;
                    ScalingPageX = printNumNoFit;
                    ScalingPageY = 1;
                    break;
            }
        }
        #endregion Private Members

        #region Static Members
        /// <summary>
        /// Lookup table for ConvertablePaperSizeEnumFromMediaSize. MediaSize.Custom maps to
        /// xlPaperUser, and any MediaSize not listed has no entry.
        /// </summary>
        static readonly Dictionary<Elravo.Common.Descriptor.Element.MediaSize, PaperSizeEnum> paperSizeMatchingDictionary = new Dictionary<Elravo.Common.Descriptor.Element.MediaSize, PaperSizeEnum>
        {
            { Elravo.Common.Descriptor.Element.MediaSize.A3, PaperSizeEnum.xlPaperA3 },
            { Elravo.Common.Descriptor.Element.MediaSize.A4, PaperSizeEnum.xlPaperA4 },
            { Elravo.Common.Descriptor.Element.MediaSize.A5, PaperSizeEnum.xlPaperA5 },
            { Elravo.Common.Descriptor.Element.MediaSize.B4, PaperSizeEnum.xlPaperB4 },
            { Elravo.Common.Descriptor.Element.MediaSize.B5, PaperSizeEnum.xlPaperB5 },
            { Elravo.Common.Descriptor.Element.MediaSize.Folio, PaperSizeEnum.xlPaperFolio },
            { Elravo.Common.Descriptor.Element.MediaSize.Ledger, PaperSizeEnum.xlPaperLedger },
            { Elravo.Common.Descriptor.Element.MediaSize.Legal, PaperSizeEnum.xlPaperLegal },
            { Elravo.Common.Descriptor.Element.MediaSize.Letter, PaperSizeEnum.xlPaperLetter },
            { Elravo.Common.Descriptor.Element.MediaSize.Executive, PaperSizeEnum.xlPaperExecutive },
            { Elravo.Common.Descriptor.Element.MediaSize.Custom, PaperSizeEnum.xlPaperUser },
        };

        /// <summary>
        /// MediaSize enumから、対応する妥当なPaperSizeEnumの値に変換する
        /// </summary>
        /// <param name="mediaSize"></param>
        /// <param name="value"></param>
        public bool ConvertablePaperSizeEnumFromMediaSize( Elravo.Common.Descriptor.Element.MediaSize mediaSize, out PaperSizeEnum value )
        {
            // For a listed size such as MediaSize.B4 this yields xlPaperB4 and true. For an
            // unlisted size the out value is xlPaperUnknown and the result is false, so callers
            // should check the return value before using the out value. It does not change this
            // instance's PaperSize.
            if( paperSizeMatchingDictionary.ContainsKey( mediaSize ) )
            {
                value = paperSizeMatchingDictionary[mediaSize];
                return true;
            }
            value = PaperSizeEnum.xlPaperUnknown;
            return false;
        }

        #endregion Static Members
    }
}
