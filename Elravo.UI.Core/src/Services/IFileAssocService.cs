/*
 * Looks up the AssociatedFileInfo entries for a given extension name.
 */
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    public interface IFileAssocService
    {
        IEnumerable<AssociatedFileInfo> GetAssociatedFiles(string extName);
    }
}
