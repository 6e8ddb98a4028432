/*
 * BOC operation outcome: Complete, Error or UndefinedError.
 */
namespace Elravo.ADK.Utility
{
    public enum AdkBocResult
    {
        Complete = 0,
        Error = 1,
        UndefinedError  = 2
    }
}
