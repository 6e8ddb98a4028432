/*
 * Wraps an XpsDocumentWriter so collator creation and progress notification go through virtual
 * members. ADKPrintQueue.CreateXpsDocumentWriter produces instances through the implicit
 * conversion, which maps null to null. Collators come back as ADKSerializerWriterCollator
 * wrappers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Printing;
using System.Windows.Xps;

namespace Norvirex.AppDevKit.Print
{
    [ExcludeFromCodeCoverage]
    internal class ADKXpsDocumentWriter
    {
        private XpsDocumentWriter _writer;
        public static implicit operator ADKXpsDocumentWriter(XpsDocumentWriter writer)
        {
            return writer != null ? new ADKXpsDocumentWriter(writer) : null;
        }

        private ADKXpsDocumentWriter(XpsDocumentWriter writer)
        {
            _writer = writer;
        }

        /// <summary>
        /// With no wrapped writer, both CreateVisualsCollator overloads throw
        /// InvalidOperationException unless overridden.
        /// </summary>
        protected ADKXpsDocumentWriter()
        {
        }

        public virtual ADKSerializerWriterCollator CreateVisualsCollator(System.Printing.PrintTicket jobTicket, System.Printing.PrintTicket documentTicket)
        {
            if (_writer == null)
            {
                throw new System.InvalidOperationException();
            }
            return (ADKSerializerWriterCollator)_writer.CreateVisualsCollator(jobTicket, documentTicket);
        }

        /// <summary>
        /// One ticket for the job and the document.
        /// </summary>
        public virtual ADKSerializerWriterCollator CreateVisualsCollator(System.Printing.PrintTicket jobTicket)
        {
            // Calls the virtual two-ticket overload, so a subclass that overrides that overload
            // changes this one too.
            return CreateVisualsCollator(jobTicket, jobTicket);
        }

        /// <summary>
        /// Handlers are added to and removed from the wrapped writer directly, so they receive its
        /// progress reports with no wrapper in between.
        /// </summary>
        public virtual event System.Windows.Documents.Serialization.WritingProgressChangedEventHandler WritingProgressChanged
        {
            add { _writer.WritingProgressChanged += value; }
            remove { _writer.WritingProgressChanged -= value; }
        }

    }
}
