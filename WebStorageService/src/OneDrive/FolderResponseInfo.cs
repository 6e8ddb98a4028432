/*
 * OneDrive folder facet; ChildCount holds how many items the folder contains.
 */
namespace WebStorageService.OneDrive
{
    public class FolderResponseInfo
    {
        public int ChildCount { get; set; }
    }
}
