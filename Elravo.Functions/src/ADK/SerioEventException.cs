/*
 * Neither type derives from System.Exception, so neither can be thrown; SessionExpiredEvent
 * inherits ErrorInfoEvent's code.
 */
namespace Elravo.Functions.ADK
{
    public class SerioEventException
    {
    }

    public class SessionExpiredEvent : ErrorInfoEvent
    {
    }
}
