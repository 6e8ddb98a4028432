/*
 * Contract that checks for an available update asynchronously and starts an update from a URL.
 */
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IAppUpdateService
    {
        Task<CheckUpdateResult> CheckUpdateExists();
        void Update(string url, bool bExeIps = true);
    }
}
