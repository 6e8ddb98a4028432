/*
 * Holds a static registry that maps pipe names to TCP ports. Adding a name twice throws, and
 * looking up a name that was never registered throws NotImplementedException.
 */
using System;
using System.Collections.Generic;

namespace AppControl.Mac
{
    public static class MacTcpPortDefinition
    {
        /// <summary>
        /// Shared by every caller; entries are only ever added, never removed.
        /// </summary>
        private static readonly Dictionary<string, int> pipeNameToTcpPortDict = new Dictionary<string, int>();

        public static int ConvertPipeNameToTcpPort(string pipeName)
        {
            if (pipeNameToTcpPortDict.TryGetValue(pipeName, out var port))
            {
                return port;
            }

            throw new NotImplementedException("Undefined pipeName: " + pipeName);
        }

        public static void AddPipeNameWithTcpPort(string pipeName, int port)
        {
            pipeNameToTcpPortDict.Add(pipeName, port);
        }
    }
}
