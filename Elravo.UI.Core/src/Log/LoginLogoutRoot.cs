/*
 * Logged origin of a login or logout, stored as integer 0–3.
 */
namespace Elravo.UI.Core.Log
{
    public enum LoginLogoutRoot
    {
        Initial = 0,
        Launch = 1,
        Account = 2,
        Unknown = 3,
    }
}
