/*
 * Connection kinds, numbered implicitly: USB is 0 and IPv4Network is 1.
 */
namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation
{
    /// <summary>
    /// 接続方式
    /// </summary>
    public enum ConnectionType
    {
        USB,
        IPv4Network
    }
}
