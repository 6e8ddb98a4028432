namespace Norvirex.AppDevKit.Discovery
{
    public enum DiscoveryState
    {
        Success,
        /// <summary>
        /// Still a success, but the device's reported status changed.
        /// </summary>
        SuccessDeviceStatusUpdated,
        ErrorDeviceNotFound,
        ErrorConnectionInterfaceNotFound,
        ErrorSystemInterfaceAccessFailure,
        Added,
        Changed,
        Removed,
        BTCloseState,
        BTOpenState,
        // Named by Elravo.ADK (037/048) and not held above
        DeviceDiscovery = 10,
        // Named by Elravo.ADK (037/048) and not held above
        DeviceDiscoveryStateError = 11,
        DeviceDiscoveryStateFound = 12,
        DeviceDiscoveryStateLost = 13,
        DeviceDiscoveryStateUpdate = 14,
        DeviceDiscoveryStateWarning = 15,


    }
}
