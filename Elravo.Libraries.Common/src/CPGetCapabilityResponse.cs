using System.Runtime.Serialization;

namespace Elravo.Libraries.Common
{
    /// <summary>
    /// 【ファイル種別ごとの能力情報の取得 API】
    /// "bp/GetCapability"にPOSTしたリクエストに対するレスポンス
    /// </summary>
    [DataContract()]
    public class CPGetCapabilityResponse : CPResponseBase
    {
        /// <summary> 総容量上限サイズ </summary>
        [DataMember()]
        public string maxSize { get; set; }
        /// <summary> 総容量上限ページ数 </summary>
        [DataMember()]
        public string maxPage { get; set; }

        /// <summary> WORD能力上限サイズ </summary>
        [DataMember()]
        public string wordMaxSize { get; set; }
        /// <summary> WORD能力上限ページ数 </summary>
        [DataMember()]
        public string wordMaxPage { get; set; }

        /// <summary> EXCEL能力上限サイズ </summary>
        [DataMember()]
        public string excelMaxSize { get; set; }
        /// <summary> EXCEL能力上限ページ数 </summary>
        [DataMember()]
        public string excelMaxPage { get; set; }

        /// <summary> POWERPOINT能力上限サイズ </summary>
        [DataMember()]
        public string powerpointMaxSize { get; set; }
        /// <summary> POWERPOINT能力上限ページ数 </summary>
        [DataMember()]
        public string powerpointMaxPage { get; set; }

        // /////////////////////////////////////////////////////////////////////
        // 以下はversion 5.6.7以降で取得できるようになった情報
        // /////////////////////////////////////////////////////////////////////
        /// <summary> PDF能力上限サイズ </summary>
        [DataMember()]
        public string pdfMaxSize { get; set; }
        /// <summary> PDF能力上限ページ数 </summary>
        [DataMember()]
        public string pdfMaxPage { get; set; }
        /// <summary> PDF検索可能能力上限ページ数 </summary>
        [DataMember()]
        public string searchpdfMaxPage { get; set; }
    }
}
