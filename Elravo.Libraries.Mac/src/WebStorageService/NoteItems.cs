using System.Collections.Generic;

namespace WebStorageService
{
    /// <summary>
    /// Note情報を格納するクラス
    /// </summary>
    public class NoteItems
    {
        /// <summary>
        /// 格納するノート
        /// </summary>
        public List<IWebNote> Notes { get; set; } = new List<IWebNote>();
        /// <summary>
        /// 格納するノートブック
        /// </summary>
        public List<IWebNotebook> Notebooks { get; set; } = new List<IWebNotebook>();
    }
}
