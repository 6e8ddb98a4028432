using System.Collections.Generic;

namespace WebStorageService
{
    /// <summary>
    /// StorageItemの情報を格納するクラス
    /// </summary>
    public class StorageItems
    {
        /// <summary>
        /// 格納するファイル
        /// </summary>
        public List<IWebStorageFile> Files { get; set; } = new List<IWebStorageFile>();

        /// <summary>
        /// 格納するフォルダ
        /// </summary>
        public List<IWebStorageFolder> Folders { get; set; } = new List<IWebStorageFolder>();
    }
}
