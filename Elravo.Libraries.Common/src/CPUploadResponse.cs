using System.Runtime.Serialization;

namespace Elravo.Libraries.Common
{
    /// <summary>
    /// 【分割データのアップロード】
    /// "fileInfo/Upload"にPOSTしたリクエストに対するレスポンス
    /// </summary>
    [DataContract()]
    public class CPUploadResponse : CPResponseBase
    {
    }
}
