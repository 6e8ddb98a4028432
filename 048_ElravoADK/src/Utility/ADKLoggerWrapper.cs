/*
 * Passes a logging delegate into ADKLogger so the device kit's log calls reach it.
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
