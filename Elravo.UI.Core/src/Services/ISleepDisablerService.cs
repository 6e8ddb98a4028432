/*
 * Paired Start and Stop calls, each reporting success as a bool.
 */
namespace Elravo.UI.Core.Services
{
    public interface ISleepDisablerService
    {
        bool Start();

        bool Stop();
    }
}
