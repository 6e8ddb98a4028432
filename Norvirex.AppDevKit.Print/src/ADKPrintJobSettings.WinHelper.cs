/*
 * Wraps a System.Printing PrintQueue and exposes the print ticket and description of its current
 * job settings as overridable properties. A null queue converts to a null wrapper; otherwise the
 * wrapper holds the queue, and each get or set goes through queue.CurrentJobSettings at the time
 * of the call, so writes land on the queue itself. A derived instance made with the protected
 * constructor has no queue, so both properties throw InvalidOperationException on get and set
 * unless overridden.
 */
using System;
using System.Printing;

namespace Norvirex.AppDevKit.Print
{
    internal class ADKPrintJobSettings
    {
        private PrintQueue _queue;

        public static implicit operator ADKPrintJobSettings(PrintQueue queue)
        {
            if(queue != null)
            {
                return new ADKPrintJobSettings(queue);
            }
            return null;
        }

        private ADKPrintJobSettings(PrintQueue queue)
        {
            _queue = queue;
        }

        protected ADKPrintJobSettings()
        {
        }

        public virtual System.Printing.PrintTicket CurrentPrintTicket
        {
            get
            {
                if(_queue == null)
                {
                    throw new InvalidOperationException();
                }
                return _queue.CurrentJobSettings.CurrentPrintTicket;
            }
            set
            {
                if (_queue == null)
                {
                    throw new InvalidOperationException();
                }
                _queue.CurrentJobSettings.CurrentPrintTicket = value;
            }
        }

        public virtual string Description
        {
            get 
            {
                if (_queue == null)
                {
                    throw new InvalidOperationException();
                }
                return _queue.CurrentJobSettings.Description;
            }
            set
            {
                if (_queue == null)
                {
                    throw new InvalidOperationException();
                }
                _queue.CurrentJobSettings.Description = value;
            }
        }
    }
}
