/*
 * An Exception subtype whose three constructors pass their arguments straight to Exception.
 */
using System;

namespace Elravo.UI.Mac
{
    public class ElravoAppException : Exception
    {
        public ElravoAppException() : base() { }

        public ElravoAppException(string message) : base(message) { }

        public ElravoAppException(string message, Exception innerException) : base(message, innerException) { }

    }
}
