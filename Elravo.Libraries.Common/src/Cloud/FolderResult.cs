/*
 * Carries a folder lookup result: either an error code with no folder, or a found folder whose
 * status is success.
 */
using Elravo.Common.Error;

namespace Elravo.Libraries.Common.Cloud
{
    public class FolderResult : ResultBase
    {
        public IWebStorageFolderWrapper Folder { get; set; }

        public FolderResult(ElravoCoreErrorCode? errorCode = null) : base(errorCode)
        {
        }

        public FolderResult(IWebStorageFolderWrapper folder) : base()
        {
            Folder = folder;
        }
    }
}
