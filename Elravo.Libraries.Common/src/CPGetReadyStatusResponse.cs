using System.Runtime.Serialization;

namespace Elravo.Libraries.Common
{
    /// <summary>
    /// 【変換データの取得準備開始要求】
    /// "fileInfo/GetReadyStatus"にPOSTしたリクエストに対するレスポンス
    /// </summary>
    [DataContract()]
    public class CPGetReadyStatusResponse : CPResponseBase
    {
        /// <summary> 予想残り時間 </summary>
        [DataMember()]
        public double leftTime { get; set; }
    }
}
