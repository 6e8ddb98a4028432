/*
 * Log sink; when omitted, callerName defaults to the calling member's name through
 * CallerMemberName.
 */
namespace AppControl.Interface
{
    public interface ILogger
    {
        void OutputLog(string log, [System.Runtime.CompilerServices.CallerMemberName] string callerName = "");
    }
}
