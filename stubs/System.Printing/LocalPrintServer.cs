// Stand-in for System.Printing (the Windows print spooler API): this platform has no spooler, so the local print server holds no queues.
using System.Collections;
using System.Collections.Generic;

namespace System.Printing
{
    public class PrintServer : IDisposable
    {
        public virtual void Dispose()
        {
        }
    }

    public class LocalPrintServer : PrintServer
    {
        public PrintQueueCollection GetPrintQueues()
        {
            // Always an empty collection in this stub, whereas System.Printing lists the print
            // queues installed on the local server.
            return new PrintQueueCollection();
        }
    }

    public class PrintQueueCollection : IEnumerable<PrintQueue>, IDisposable
    {
        private readonly List<PrintQueue> _queues = new List<PrintQueue>();

        public IEnumerator<PrintQueue> GetEnumerator() => _queues.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class PrintQueue : IDisposable
    {
        public PrintQueue(PrintServer server, string name)
        {
            Name = name;
            FullName = name;
            QueuePort = new PrintPort(string.Empty);
        }

        public string Name { get; }
        public string FullName { get; }
        public PrintPort QueuePort { get; }

        public void Dispose()
        {
        }
    }

    public class PrintPort
    {
        public PrintPort(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
