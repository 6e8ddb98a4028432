using System;

namespace Elravo.UI.Mac
{
    /// <summary>
    /// Deriving from Exception lets callers catch this type separately from other errors, while a
    /// general Exception handler still catches it; the inner exception keeps the underlying cause.
    /// </summary>
    public class ElravoAppException:Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Elravo.UI.Mac.ElravoAppException"/> class.
        /// </summary>
        public ElravoAppException()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Elravo.UI.Mac.ElravoAppException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        public ElravoAppException( string message) : base(message)
        {
         
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Elravo.UI.Mac.ElravoAppException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="innerException">Inner exception.</param>
        public ElravoAppException(string message, Exception innerException): base(message, innerException)
        {
        }
    }
}
