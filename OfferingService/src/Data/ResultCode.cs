/*
 * Outcome codes; the Win32 export returns these ints directly to native callers.
 */
namespace OfferingService.Data
{
    public enum ResultCode : int
    {
        Supported = 0,
        NotSupported = 1,
        ConnectionFailed = 2,
    }
}
