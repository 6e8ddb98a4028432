/*
 * BOC enable states, with UndefinedError for values that cannot be classified.
 */
namespace Elravo.ADK.Utility
{
    public enum AdkBocEnableStatus
    {
        Disable = 0,
        Enable = 1,
        UndefinedError = 2
    }
}
