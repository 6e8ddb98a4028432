// Written from its callers (037's ADK classes pass (int)LogLevelController.Level.X as the log type): the log levels as LogOutput's type flags.
namespace Elravo.Common.Log
{
    public static class LogLevelController
    {
        public enum Level
        {
            Trace = (int)LogOutput.TypeMethodTrace,
            Debug = (int)LogOutput.TypeDebug,
            Analysis = (int)LogOutput.TypeAnalysis,
            Error = (int)LogOutput.TypeCritical,
        }
    }
}
