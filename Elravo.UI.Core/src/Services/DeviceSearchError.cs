/*
 * Outcome of a device search: no error, or the connection is unavailable.
 */
namespace Elravo.UI.Core.Services
{
    public enum DeviceSearchError
    {
        None,
        ConnectionUnavailable,
    }
}
