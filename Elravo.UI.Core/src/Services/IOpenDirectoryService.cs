/*
 * Opens the directory at a path and returns a bool result.
 */
namespace Elravo.UI.Core.Services
{
    public interface IOpenDirectoryService
    {
        bool Open(string path);
    }
}
