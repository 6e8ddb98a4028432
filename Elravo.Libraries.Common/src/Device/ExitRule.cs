/*
 * Lists six exit conditions. Timeout is an alias that shares ExitByTimeout's value.
 */
namespace Elravo.Libraries.Common.Device
{
    public enum ExitRule
    {
        ExitByException,
        ExitByTimeout,
        StageConditionAnd,
        StageConditionLastOne,
        OnlyMonitoringStart,
        Anything,
        Timeout = ExitByTimeout,
    }
}
