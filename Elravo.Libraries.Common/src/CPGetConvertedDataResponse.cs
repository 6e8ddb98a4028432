using System.Runtime.Serialization;

namespace Elravo.Libraries.Common
{
    /// <summary>
    /// 【変換後データの取得】
    /// "fileInfo/GetConvertedData"にPOSTしたリクエストに対するレスポンス
    /// </summary>
    [DataContract()]
    public class CPGetConvertedDataResponse : CPResponseBase
    {
        /// <summary> 予想残り時間 </summary>
        [DataMember()]
        public double leftTime { get; set; }
        /// <summary>取得したファイル</summary>
        public string filePath { get; set; }
    }
}
