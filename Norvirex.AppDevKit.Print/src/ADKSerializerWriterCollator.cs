/*
 * Wraps a SerializerWriterCollator so visuals can be written, cancelled or finished through
 * virtual members, each forwarding one call. ADKXpsDocumentWriter.CreateVisualsCollator produces
 * instances through the implicit conversion, which returns null for a null collator.
 */
using System.Diagnostics.CodeAnalysis;
using System.Printing;
using System.Windows.Documents.Serialization;
using System.Windows.Media;

namespace Norvirex.AppDevKit.Print
{
    [ExcludeFromCodeCoverage]
    internal class ADKSerializerWriterCollator
    {
        private SerializerWriterCollator _collator;
        public static implicit operator ADKSerializerWriterCollator(SerializerWriterCollator collator)
        {
            return collator != null ? new ADKSerializerWriterCollator(collator) : null;
        }

        private ADKSerializerWriterCollator(SerializerWriterCollator collator)
        {
            _collator = collator;
        }

        /// <summary>
        /// Leaves the collator null, so each member throws InvalidOperationException unless a
        /// subclass overrides it.
        /// </summary>
        protected ADKSerializerWriterCollator()
        {
        }
        public virtual void Write(Visual visual, System.Printing.PrintTicket printTicket)
        {
            if (_collator == null)
            {
                throw new System.InvalidOperationException();
            }
            _collator.Write(visual, printTicket);
        }

        public virtual void Cancel()
        {
            if (_collator == null)
            {
                throw new System.InvalidOperationException();
            }
            _collator.Cancel();
        }

        /// <summary>
        /// Finishes the batch on the wrapped collator; Cancel is the other way to stop it.
        /// </summary>
        public virtual void EndBatchWrite()
        {
            if (_collator == null)
            {
                throw new System.InvalidOperationException();
            }
            _collator.EndBatchWrite();
        }
    }
}
