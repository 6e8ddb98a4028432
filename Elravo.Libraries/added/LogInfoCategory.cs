// Missing class: the log categories that ImageFileTypeChecker and EncryptionService pass as LogOutput's log type.
using Elravo.Common.Log;

namespace Elravo.Libraries
{
    public static class LogInfoCategory
    {
        public const uint COMMON = LogOutput.TypeDebug;
        public const uint ERROR = LogOutput.TypeCritical;
    }
}
