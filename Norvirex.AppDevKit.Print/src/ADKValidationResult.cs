/*
 * Wraps the result of merging and validating two print tickets, exposing the merged ticket and its
 * conflict status through virtual members. Unlike the other wrappers, its implicit conversion
 * always builds a new wrapper and never yields null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Printing;

namespace Norvirex.AppDevKit.Print
{
    [ExcludeFromCodeCoverage]
    internal class ADKValidationResult
    {
        private ValidationResult _result;
        public static implicit operator ADKValidationResult(ValidationResult result)
        {
            return new ADKValidationResult(result);
        }

        private ADKValidationResult(ValidationResult result)
        {
            _result = result;
        }

        protected ADKValidationResult()
        {
        }

        public virtual System.Printing.PrintTicket ValidatedPrintTicket
        {
            get
            {
                if (_result == null)
                {
                    throw new System.InvalidOperationException();
                }
                return _result.ValidatedPrintTicket;
            }
        }

        /// <summary>
        /// Reports whether conflicts between the two tickets came up in the merge;
        /// ValidatedPrintTicket holds the ticket that resulted.
        /// </summary>
        public virtual ConflictStatus ConflictStatus
        {
            get
            {
                if (_result == null)
                {
                    throw new System.InvalidOperationException();
                }
                return _result.ConflictStatus;
            }
        }
    }
}
