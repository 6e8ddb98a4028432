/*
 * Hosts one named-pipe server that exposes a workflow service plugin, whose data directory comes
 * from the data store service resolved through the IoC provider. Initialize builds, registers and
 * starts the server once, and Terminate stops it and disposes the plugin, so a later Initialize
 * can build both again.
 */
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using AppControl.InterService;
using static WorkflowCommand.Common.Definition;
using MvvmCross;

namespace Elravo.UI.PushWorkflow;

/// <summary>
/// Push Workflow Services
/// </summary>
public class PushWorkflowManager
{
    private static PushWorkflowManager _instance;
    AppControlNamedPipeServer _server;
    WorkflowServicePlugin _servicePlugin;

    private PushWorkflowManager()
    {

    }

    public static PushWorkflowManager Instance
    {
        get
        {
            // Created on first access and reused on every later access.
            _instance = _instance ?? new PushWorkflowManager();
            return _instance;
        }
    }

    public void Initialize()
    {
        // _server serves as the started flag, so repeated calls do nothing until Terminate sets it
        // back to null.
        if(_server == null)
        {
            IDataStoreService dataStoreService = Mvx.IoCProvider.Resolve<IDataStoreService>();
            // Create and register CommandService Plugin
            _servicePlugin = new WorkflowServicePlugin(dataStoreService.GetWorkflowDataDirectory());
            _server = new AppControlNamedPipeServer(WorkflowPipeName);
            _server.RegisterServicePlugin(WorkflowServicePluginNumber, _servicePlugin);
            _server.StartServer();
        }
    }

    public void Terminate()
    {
        if (_server != null)
        {
            // The server is stopped and the plugin unregistered before the plugin is disposed.
            _server.StopServer();
            _server.UnregisterServicePlugin(WorkflowServicePluginNumber);
            _server = null;
            if(_servicePlugin != null)
            {
                _servicePlugin.Dispose();
                _servicePlugin = null;
            }
        }
    }
}
