// Norvirex.DataControl: errors of the Serio/Phoenix session layer.
using System;

namespace Norvirex.DataControl
{
    /// <summary>
    /// A failed request to the device. The error code is the HTTP status, or NoSession (-10) when
    /// the call needs a session that was not created, or 0 when the device could not be reached.
    /// </summary>
    public class BrSerioIOException : Exception
    {
        public const int NoSession = -10;

        private readonly int errorCode;

        public BrSerioIOException(int errorCode, string message, Exception inner = null) : base(message, inner)
        {
            this.errorCode = errorCode;
        }

        public int getErrorCode() { return errorCode; }
    }

    /// <summary>
    /// Handed to IBrSerioEventListener when a job's events can no longer be read.
    /// </summary>
    public class BrSerioEventException : Exception
    {
        public BrSerioEventException() { }

        public BrSerioEventException(string message, Exception inner = null) : base(message, inner) { }
    }

    /// <summary>
    /// The device dropped the session while a job was running.
    /// </summary>
    public class BrSessionExpiredEvent : BrSerioEventException
    {
        public BrSessionExpiredEvent() : base("The session has expired.") { }
    }
}
