/*
 * Creates print-server wrappers and looks up their queues, with a static override that lets one
 * substituted server stand in for the local one. InitializeWithMockServer must run before
 * CreateServer for the substitute to be returned. TerminateMockServer makes later calls build real
 * servers again.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Printing;

namespace Norvirex.AppDevKit.Print
{
    [ExcludeFromCodeCoverage]
    internal class ADKPrintServer
    {
        private LocalPrintServer _printServer;
        /// <summary>
        /// Static, so one substitute is shared by every caller until it is cleared.
        /// </summary>
        private static ADKPrintServer _mockServer;
        public static implicit operator ADKPrintServer(LocalPrintServer server)
        {
            return server != null ? new ADKPrintServer(server) : null;
        }

        private ADKPrintServer(LocalPrintServer localServer)
        {
            _printServer = localServer;
        }

        protected ADKPrintServer()
        {
        }
        public static void InitializeWithMockServer(ADKPrintServer mock)
        {
            _mockServer = mock;
        }
        public static void TerminateMockServer()
        {
            _mockServer = null;
        }
        public static ADKPrintServer CreateServer()
        {
            // With no substitute set, a new LocalPrintServer is wrapped through the implicit
            // conversion.
            return _mockServer != null ? _mockServer : new LocalPrintServer();
        }
        public virtual ADKPrintQueue GetPrintQueue(string queueName)
        {
            if (_printServer == null)
            {
                throw new System.InvalidOperationException();
            }

            // Any exception from the lookup is swallowed, so a failed lookup or unknown name
            // reaches the caller as null.
            try
            {
                return _printServer.GetPrintQueue(queueName);
            }
            catch (System.Exception)
            {
            }
            return null;
        }

        public virtual List<ADKPrintQueue> GetPrintQueues()
        {
            var l = new List<ADKPrintQueue>();

            foreach (PrintQueue q in _printServer.GetPrintQueues())
            {
                // Each PrintQueue goes through ADKPrintQueue's implicit conversion into a new
                // wrapper.
                l.Add(q);
            }
            return l;
        }
    }
}
