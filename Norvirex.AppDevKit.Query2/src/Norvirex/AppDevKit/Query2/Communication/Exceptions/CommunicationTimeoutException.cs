// Query2 (written from its callers): the device gave no answer within the connection timeout.
using System;

namespace Norvirex.AppDevKit.Query2.Communication.Exceptions
{
    public class CommunicationTimeoutException : TimeoutException
    {
        public CommunicationTimeoutException(string destination, TimeSpan timeout)
            : base($"No answer from {destination} within {timeout.TotalMilliseconds} ms.")
        {
            Destination = destination;
        }

        public string Destination { get; }
    }

    /// <summary>
    /// The device answered with an SNMP error or without the object asked for.
    /// </summary>
    public class CommunicationFailedException : Exception
    {
        public CommunicationFailedException(string message) : base(message) { }
    }
}
