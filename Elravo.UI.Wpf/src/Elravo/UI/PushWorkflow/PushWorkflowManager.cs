/*
 * Hosts the workflow command service for other processes over a named pipe, kept as one
 * process-wide instance. Initialize builds a WorkflowServicePlugin over the workflow data
 * directory, registers it under the workflow plugin number and then starts the pipe server.
 * Terminate stops the server first, so no request can reach the plugin while it is being
 * unregistered and disposed. Calling Initialize again after Terminate builds a new server and
 * plugin.
 */
using AppControl;
using AppControl.InterService;
using AppControl.Service;
using Elravo.UI.Core.Services;
using WorkflowCommand.Common;

namespace Elravo.UI.PushWorkflow
{
    /// <summary>
    /// PushWorkflowManager
    /// </summary>
    public class PushWorkflowManager
    {
        private static PushWorkflowManager _instance;

        private AppControlNamedPipeServer _server = null;
        private WorkflowServicePlugin _servicePlugin = null;

        /// <summary>
        /// Singleton Instance
        /// </summary>
        public static PushWorkflowManager Instance
        {
            get
            {
                // The instance is created on first read and reused afterwards.
                _instance = _instance ?? new PushWorkflowManager();
                return _instance;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private PushWorkflowManager()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize()
        {
            // A non-null server means Initialize has already run, so repeated calls do nothing
            // until Terminate clears it.
            if (_server == null)
            {
                var dataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
                _servicePlugin = new WorkflowServicePlugin(dataStoreService.GetWorkflowDataDirectory());
                _server = new AppControlNamedPipeServer(Definition.WorkflowPipeName);
                _server.RegisterServicePlugin(Definition.WorkflowServicePluginNumber, _servicePlugin);
                _server.StartServer();
            }
        }

        /// <summary>
        /// Terminate
        /// </summary>
        public void Terminate()
        {
            if (_server != null)
            {
                // The server is stopped before the plugin is unregistered and disposed, so an
                // incoming command cannot reach a disposed plugin.
                _server.StopServer();
                _server.UnregisterServicePlugin(Definition.WorkflowServicePluginNumber);
                _server = null;
                if (_servicePlugin != null)
                {
                    _servicePlugin.Dispose();
                    _servicePlugin = null;
                }
            }
        }
    }
}
