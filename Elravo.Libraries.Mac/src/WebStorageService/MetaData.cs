namespace WebStorageService
{
    /// <summary>
    /// ファイルのメタ情報を格納するクラス
    /// </summary>
    public class MetaData
    { 
        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// タイプ
        /// </summary>
        public string MimeType { get; set; }
    }
}
