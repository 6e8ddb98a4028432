/*
 * Root folder type returned by DropboxService.GetRoot. Its overrides only forward to
 * DropboxFolderContent, so it behaves like any folder whose item has id root and an empty path,
 * which list_folder reads as the top of the account.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    class DropboxRootFolderContent : DropboxFolderContent
    {
        public DropboxRootFolderContent(DropboxItem item, DropboxService service) : base(item,service)
        {
        }

        public override string ID
        {
            get { return base.ID; }
        }

        public override Task<Result<StorageItems>> GetChildren(int offset, int length, CancellationToken cancellationToken)
        {
            return base.GetChildren(offset, length, cancellationToken);
        }

        public override Task<Result<int>> GetChildCount(CancellationToken cancellationToken)
        {
            return base.GetChildCount(cancellationToken);
        }
        
    }
}
