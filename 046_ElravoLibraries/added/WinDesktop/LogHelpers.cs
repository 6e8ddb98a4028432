// Missing log helpers that the Windows wrappers call: the start/end messages of a method and the log category
// EncryptionService passes as the log type.
using System.Runtime.CompilerServices;
using Elravo.Common.Log;

namespace Elravo.Libraries.WinDesktop
{
    internal static class LogMessage
    {
        internal static string GetStartMessage([CallerMemberName] string method = "") => method + " Method Start";

        internal static string GetEndMessage([CallerMemberName] string method = "") => method + " Method End";
    }

    internal static class LogInfoCategory
    {
        internal const uint COMMON = LogOutput.TypeDebug;
    }
}
