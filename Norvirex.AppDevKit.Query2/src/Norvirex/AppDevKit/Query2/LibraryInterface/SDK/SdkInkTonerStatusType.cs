/*
 * Uses the same numbers as SuppliesStatusType, so casting from this enum to SuppliesStatusType
 * keeps the state.
 */
namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    public enum SdkInkTonerStatusType
    {
        Ready = 1,
        NearEmpty = 2,
        Empty = 3,
        NoCartridge = 4,
        CartridgeError = 7,
        Unknown = -1
    }
}
