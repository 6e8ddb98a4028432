/*
 * BOC lifecycle states. Most error kinds come in pairs split by whether the PIN was already
 * registered, and UndefinedError is the catch-all.
 */
namespace Elravo.ADK.Utility
{
    public enum AdkBocStatus
    {
        Initializing = 0,
        Unregistered = 1,
        Registered = 2,
        ConnectionErrorOnUnregistered = 3,
        ConnectionErrorOnRegistered = 4,
        ClockError = 5,
        ExpirationError = 6,
        InternalErrorOnUnregistered = 7,
        InternalErrorOnRegistered = 8,
        DnsErrorOnUnregistered = 9,
        DnsErrorOnRegistered = 10,
        UndefinedError = 11
    }
}
