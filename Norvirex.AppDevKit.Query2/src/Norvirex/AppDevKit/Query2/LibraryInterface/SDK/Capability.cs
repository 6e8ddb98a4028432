/*
 * Numbers two SDK capabilities: status is 0 and firmware information is 1.
 */
namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    public enum Capability
    {
        QueryStatus = 0,
        QueryFirmwareInfomation = 1
    }
}
