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
        BTOpenState
    }
}
