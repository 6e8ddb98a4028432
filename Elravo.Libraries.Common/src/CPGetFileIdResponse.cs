using System.Runtime.Serialization;

namespace Elravo.Libraries.Common
{
    /// <summary>
    /// 【アップロードのためのFileIdの取得】
    /// "fileInfo/GetFileID"にPOSTしたリクエストに対するレスポンス
    /// </summary>
    [DataContract()]
    public class CPGetFileIdResponse : CPResponseBase
    {
        /// <summary> サーバでつけられた、このリクエストに対して有効なファイルID </summary>
        [DataMember()]
        public string fileId { get; set; }
    }
}
