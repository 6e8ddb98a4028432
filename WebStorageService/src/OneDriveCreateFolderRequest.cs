/*
 * Request shape passed to CreateFolder, holding the new name and an empty FolderFacet.
 */
namespace WebStorageService
{
    class OneDriveCreateFolderRequest
    {
        public string name { get; set; }
        public FolderFacet folder { get; set; }

    }

    class FolderFacet
    {
    }
}
