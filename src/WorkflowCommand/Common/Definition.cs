namespace WorkflowCommand.Common
{
    /// <summary>
    /// Names, numbers and ports that the app, the workflow services and the devices agree on.
    /// </summary>
    public static class Definition
    {
        /// <summary>
        /// Default TCP port on which the workflow service waits for devices; the installed port is
        /// read from the registry.
        /// </summary>
        public static readonly int WorkflowServicePort = 54950;

        /// <summary>
        /// Command categories (the service plugin each request is dispatched to).
        /// </summary>
        public static readonly byte WorkflowServicePluginNumber = 0x01;
        public static readonly byte DeviceServicePluginNumber = 0x02;
        public static readonly byte USBControlServicePluginNumber = 0x03;

        /// <summary>
        /// Pipe served by the app: workflow commands relayed from the services.
        /// </summary>
        public static readonly string WorkflowPipeName = "WorkflowPipe";
        /// <summary>
        /// Pipe served by the network workflow service: device registration from the app.
        /// </summary>
        public static readonly string AppControlPipeName = "AppControlPipe";
        public static readonly string AppControlPipeServiceName = ".";
        /// <summary>
        /// Pipe served by the USB workflow service: device registration from the app.
        /// </summary>
        public static readonly string USBControlPipeName = "USBControlPipe";
        public static readonly string USBControlPipeServiceName = ".";

        /// <summary>
        /// On macOS each pipe name is carried over a loopback TCP port.
        /// </summary>
        public static readonly int WorkflowPipeTcpPortForMac = 54951;
        public static readonly int AppControlPipeTcpPortForMac = 54952;
        public static readonly int USBControlPipeTcpPortForMac = 54953;

        /// <summary>
        /// Command kinds within a category.
        /// </summary>
        public enum CommandKind : byte
        {
            ListWorkflows = 0x01,
            GetWorkflowDetail = 0x02,
            ExecuteWorkflow = 0x03,
            ListWorkflowsForUSB = 0x04,
            RegisterDevice = 0x05,
            UnregisterDevice = 0x06,
            ListNetworkWorkflows = 0x07,
            RegisterUsbButtonWorkflow = 0x08,
            RegisterNetworkButtonWorkflow = 0x09,
        }
    }
}
