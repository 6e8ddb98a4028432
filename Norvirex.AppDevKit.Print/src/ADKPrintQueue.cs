/*
 * Wraps a System.Printing PrintQueue behind virtual members, so callers work with a type that can
 * be replaced. WPF print results come back already converted into the kit's wrapper types. A real
 * queue enters only through the implicit conversion, which maps null to null instead of building
 * an empty wrapper. Each member checks that a queue is wrapped and then forwards one call. The XPS
 * writer, validation result, driver, port and job settings it hands back are themselves wrappers.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Printing;

namespace Norvirex.AppDevKit.Print
{
    [ExcludeFromCodeCoverage]
    internal class ADKPrintQueue
    {
        /// <summary>
        /// Null only when the object is built through the protected constructor; every member then
        /// throws InvalidOperationException unless a subclass overrides it.
        /// </summary>
        private PrintQueue _queue;
        public static implicit operator ADKPrintQueue(PrintQueue queue)
        {
            return queue != null ? new ADKPrintQueue(queue) : null;
        }

        private ADKPrintQueue(PrintQueue queue)
        {
            _queue = queue;
        }

        /// <summary>
        /// Lets subclasses override the virtual members without holding a real queue.
        /// </summary>
        protected ADKPrintQueue()
        {
        }

        public virtual string FullName
        {
            get
            {
                if (_queue == null)
                {
                    throw new System.InvalidOperationException();
                }
                return _queue.FullName;
            }
        }

        public virtual ADKPrintPort QueuePort
        {
            get
            {
                if (_queue == null)
                {
                    throw new System.InvalidOperationException();
                }
                return (ADKPrintPort)_queue.QueuePort;
            }
        }

        public virtual ADKPrintDriver QueueDriver
        {
            get
            {
                if (_queue == null)
                {
                    throw new System.InvalidOperationException();
                }
                return (ADKPrintDriver)_queue.QueueDriver;
            }
        }

        public virtual System.Printing.PrintTicket DefaultPrintTicket
        {
            get
            {
                if (_queue == null)
                {
                    throw new System.InvalidOperationException();
                }
                return _queue.DefaultPrintTicket;
            }
        }

        public virtual ADKPrintJobSettings CurrentJobSettings
        {
            get
            {
                if (_queue == null)
                {
                    throw new System.InvalidOperationException();
                }
                // Converts the whole queue rather than one of its properties, so the settings
                // wrapper is built from the queue itself.
                return (ADKPrintJobSettings)_queue;
            }
        }

        public virtual bool IsXpsDevice
        {
            get
            {
                if (_queue == null)
                {
                    throw new System.InvalidOperationException();
                }
                return _queue.IsXpsDevice;
            }
        }

        public virtual ADKValidationResult MergeAndValidatePrintTicket(System.Printing.PrintTicket basePrintTicket, System.Printing.PrintTicket deltaPrintTicket)
        {
            if (_queue == null)
            {
                throw new System.InvalidOperationException();
            }
            return (ADKValidationResult)_queue.MergeAndValidatePrintTicket(basePrintTicket, deltaPrintTicket);
        }

        public virtual ADKXpsDocumentWriter CreateXpsDocumentWriter()
        {
            if (_queue == null)
            {
                throw new System.InvalidOperationException();
            }
            // Goes through the static PrintQueue factory with the wrapped queue, so the writer
            // targets this queue.
            return (ADKXpsDocumentWriter)PrintQueue.CreateXpsDocumentWriter(_queue);
        }

        public virtual System.Printing.PrintCapabilities GetPrintCapabilities(System.Printing.PrintTicket printTicket)
        {
            if (_queue == null)
            {
                throw new System.InvalidOperationException();
            }
            return _queue.GetPrintCapabilities(printTicket);
        }

        public virtual MemoryStream GetPrintCapabilitiesAsXml(System.Printing.PrintTicket printTicket)
        {
            if (_queue == null)
            {
                throw new System.InvalidOperationException();
            }
            return _queue.GetPrintCapabilitiesAsXml(printTicket);
        }

        public virtual PrintSystemJobInfo GetJobInfo(string jobName)
        {
            if (_queue == null)
            {
                throw new System.InvalidOperationException();
            }

            // Jobs are matched by substring in collection order, and the first job whose name
            // contains jobName wins. So "Report" returns "Monthly Report (2)" if that job comes
            // before a job named exactly "Report". An empty jobName matches the first job, and no
            // match at all returns null.
            foreach (PrintSystemJobInfo info in _queue.GetPrintJobInfoCollection())
            {
                if (info.Name.Contains(jobName))
                {
                    return info;
                }
            }

            return null;
        }
    }
}
