/*
 * Forwards the given seven-argument logging delegate to ADKLogger.Injector unchanged.
 */
using System;

using Norvirex.Common.Util;

namespace Elravo.ADK.Utility
{
    public static class ADKLoggerWrapper
    {
        public static void Injector(Action<int, int, string, object[], string, string, int> logger)
        {
            ADKLogger.Injector(logger);
        }
    }
}
