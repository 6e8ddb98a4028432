/*
 * Results container for a storage listing. Files and folders are kept in separate lists that start
 * empty, so an empty listing still yields two usable lists instead of nulls.
 */
using System.Collections.Generic;

namespace WebStorageService
{
    /// <summary>
    /// ファイルハンドルを取得したときに返却されるファイルとフォルダのプロパティ
    /// </summary>
    public class StorageItems
    {
        /// <summary>
        /// ファイルの名前等
        /// </summary>
        public List<IWebStorageFile> Files
        {
            get;
            set;
        } = new List<IWebStorageFile>();

        /// <summary>
        /// フォルダの名前等
        /// </summary>
        public List<IWebStorageFolder> Folders
        {
            get;
            set;
        } = new List<IWebStorageFolder>();
    }
}
