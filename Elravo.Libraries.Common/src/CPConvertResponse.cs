using System.Runtime.Serialization;

namespace Elravo.Libraries.Common
{
    /// <summary>
    /// 【変換要求】
    /// "fileInfo/Convert"にPOSTしたリクエストに対するレスポンス
    /// </summary>
    [DataContract()]
    public class CPConvertResponse : CPResponseBase
    {
        /// <summary> 起動したサービスの種類 </summary>
        [DataMember()]
        public string service{ get; set; }

        /// <summary>サーバでつけられた、このリクエスト用の変換ID</summary>
        [DataMember()]
        public string convertId { get; set; }
    }
}
