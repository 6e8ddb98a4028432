/*
 * Holds the analysis outcome for one uploaded file: the convert ID to pass to the later conversion
 * request, the total page count and the per-sheet Excel print settings, all set once through the
 * constructor.
 */
using System.Collections.Generic;
using System.Linq;

namespace Elravo.Libraries.Common
{
    /// <summary>
    /// 解析結果。アップロードしたファイルをPDF変換したときに、そのページ数や
    /// Excelドキュメントの拡大縮小印刷の情報といったものが、ここに含まれる。
    /// </summary>
    public class AnalyzeResult
    {
        /// <summary> 変換ID。これを指定して変換要求を呼び出す </summary>
        public string ConvertID { get; private set; }

        /// <summary> 総ページ数 .ppt,.pptx,.doc,.docx以外は使ってない </summary>
        public int TotalPages { get; private set; }

        /// <summary> Excelシートの情報のリスト .xls,.xlsx,.xlsm以外は使ってない </summary>
        public List<ExcelPrinterSetting> ExcelInfoList { get; private set; }

        /// <summary> プリペアズ完了時、CPから返された解析結果をPiP側で受け取るためのインスタンス </summary>
        public AnalyzeResult( string convertId, int totalPages, List<ExcelPrinterSetting> excelInfo )
        {
            this.ConvertID = convertId;
            this.TotalPages = totalPages;
            this.ExcelInfoList = excelInfo;
        }
        
        /// <summary> 解析データに含まれているExcelシートの名前リストを返す </summary>
        public List<string> GetSheetList()
        {
            // Returns null, not an empty list, when ExcelInfoList is null; otherwise it returns
            // one name per sheet entry, in list order.
            return this.ExcelInfoList?.Select( i => i.SheetName ).ToList();
        }
    }
}
