// Query2 (written from its callers): marks a command chosen for a device that lacks the function.
namespace Norvirex.AppDevKit.Query2.Communication.Command.Common
{
    public interface INotSupportedCommand
    {
    }
}
