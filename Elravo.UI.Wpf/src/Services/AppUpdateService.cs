/*
 * Always reports no update, returning a result built from null, and treats an update request as
 * doing nothing.
 */
using System.Threading.Tasks;

namespace Elravo.UI.Wpf.Services
{
    public class AppUpdateService : Elravo.UI.Core.Services.IAppUpdateService
    {
        public async Task<Elravo.UI.Core.Services.CheckUpdateResult> CheckUpdateExists()
        {
            return new Elravo.UI.Core.Services.CheckUpdateResult(null);
        }

        public void Update(string url, bool bExeIps = true)
        {
        }

    }
}
