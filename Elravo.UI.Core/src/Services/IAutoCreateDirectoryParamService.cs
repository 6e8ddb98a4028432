/*
 * Exposes a read-only flag telling whether directories are created automatically.
 */
namespace Elravo.UI.Core.Services
{
    public interface IAutoCreateDirectoryParamService
    {
        bool AutoCreateDirectory { get; }
    }
}
