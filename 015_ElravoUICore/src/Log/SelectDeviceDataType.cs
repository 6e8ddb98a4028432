namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// Values are field positions in the record; reserved slots keep later positions fixed.
    /// </summary>
    public enum SelectDeviceDataType
    {
        LogVer = 0,
        Reserved1 = 1,
        Reserved2 = 2,
        Reserved3 = 3,
        Reserved4 = 4,
        SetupMethod = 5,
        ConnectionResult = 6,
        Reserved7 = 7,
        Reserved8 = 8,
        Reserved9 = 9
    }
}
