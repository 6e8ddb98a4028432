namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation
{
    /// <summary>
	/// Device category.
    /// Device Category is defined for this SDK/Plug-in purpose only,
    /// it doesn’t mean engine type (Laser, Inkjet, LED etc).
    /// In most cases, the detail category of device is handled in the Query2 Plug-in respectively.
    /// </summary>
    public enum DeviceCategory
    {
        #region DeviceCategory
        /// <summary>
        /// The device is an InkJet.
        /// </summary>
        Inkjet = 0,
        /// <summary>
        /// The device is a Laser or LED.
        /// </summary>
        LaserOrLED = 1,
        /// <summary>
        /// The device is a DocumentScanner.
        /// </summary>
        DocumentScanner = 2,
        #endregion DeviceCategory
    }
}
