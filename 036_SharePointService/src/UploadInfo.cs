/*
 * Carries a library's site URL, title and subfolder; compared by reference.
 */
namespace SharePointService
{
    public class UploadInfo
    {
        public string ParentUrlOfDocumentLibrary;
        public string DocumentLibraryName;
        public string SubFolderServerRelativeUrl;
    }
}
