/*
 * Exception type that carries only a message and adds no members.
 */
using System;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
    public class HttpOverUSBBridgeException : System.Exception
    {
        public HttpOverUSBBridgeException(string message) : base(message) { }
    }
}
