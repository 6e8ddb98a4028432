/*
 * A web storage folder with a name and an ID. It can take a file upload or open its page, and both
 * report error info.
 */
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Element;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Cloud
{
    public interface IWebStorageFolderWrapper
    {
        string Name { get; }
        string ID { get; }
        Task<ElravoErrorInfo> Upload(string filePath, CancellationToken token, FileNameRule fileNameRule, bool overwrite = true);
        Task<ElravoErrorInfo> OpenPage();
    }
}
