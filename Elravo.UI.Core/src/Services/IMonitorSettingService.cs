/*
 * Contract with one query for whether staying resident on startup is disabled.
 */
namespace Elravo.UI.Core.Services
{
    public interface IMonitorSettingService
    {
        bool DisableResidentOnStartup();
    }
}
