using WorkflowCommand.Common;

namespace WorkflowAppControlService.Interface
{
    /// <summary>
    /// Writes where this PC's workflow service listens into a network device.
    /// </summary>
    public interface IServerInfoSetter
    {
        bool SetServerInformation(NetworkConnectionInformation connectionInfo, ServerInfo serverInfo);
    }
}
