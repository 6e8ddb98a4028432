namespace SharePointService
{
    /// <summary>
    /// Server Relative Url を含む Upload に必要な情報のDTO
    /// </summary>
    public class UploadInfo
    {
        /// <summary>
        /// コレクション直下もしくは site collection 下の site url (e.g. http://hoge.example.com:80/, http://hoge.example.com/site_name/)
        /// </summary>
        public string ParentUrlOfDocumentLibrary;
        /// <summary>
        /// Document Library名
        /// </summary>
        public string DocumentLibraryName;
        /// <summary>
        /// Server Relative Url
        /// </summary>
        public string SubFolderServerRelativeUrl;
    }
}
