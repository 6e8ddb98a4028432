// Missing log helper that the Windows wrappers call: the start/end messages of a method.
using System.Runtime.CompilerServices;

namespace Elravo.Libraries.WinDesktop
{
    internal static class LogMessage
    {
        internal static string GetStartMessage([CallerMemberName] string method = "") => method + " Method Start";

        internal static string GetEndMessage([CallerMemberName] string method = "") => method + " Method End";
    }
}
