/*
 * Creates named pipe servers with an ACL that lets built-in Users read and write and gives the
 * service's own account full control, then wraps each server in an adaptor that checks the
 * connecting process. When a client connects, the adaptor gets the client's process ID from the
 * kernel and passes it to PipeClientTrustVerifier. A client that cannot be identified or is not
 * trusted gets rejected. A rejection tries, for up to about 200 ms, to read one complete request
 * and answer it with status 194 and a JSON error message before closing the pipe; if that fails,
 * the pipe is simply disconnected. Reads, writes and timeouts pass straight through, and all
 * logging tolerates a null logger.
 */
using AppControl;
using AppControl.InterService.Interface;
using AppControl.Interface;
using System;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace USBAppControlService.WinDesktop.Impl
{
    /// <summary>
    /// INamedPipeServerStreamFactory that verifies the pipe client process
    /// with PipeClientTrustVerifier once a client has connected.
    /// </summary>
    public sealed class VerifyingNamedPipeServerFactory : INamedPipeServerStreamFactory
    {
        /// <summary>
        /// Used as both the inbound and outbound buffer size of each pipe.
        /// </summary>
        private static readonly int BUFFER_SIZE = 4096;

        private readonly ILogger logger;
        private readonly PipeClientTrustVerifier verifier;

        public VerifyingNamedPipeServerFactory()
        {
            ILogger resolvedLogger;
            // A DI resolution failure leaves the logger null instead of failing construction,
            // which is why every log call uses the null-conditional operator.
            try { resolvedLogger = DIContainer.GetInstance<ILogger>(); }
            catch { resolvedLogger = null; }
            this.logger = resolvedLogger;
            // One verifier is shared by every adaptor this factory creates.
            this.verifier = new PipeClientTrustVerifier(this.logger);
        }

        public INamedPipeServerStreamAdaptor CreateServer(string pipeName, PipeDirection direction, int maxNumber, PipeTransmissionMode mode, PipeOptions option)
        {
            try
            {
                PipeSecurity security = new PipeSecurity();
                SecurityIdentifier userId = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                PipeAccessRights rwt = PipeAccessRights.ReadWrite;
                PipeAccessRule rule = new PipeAccessRule(userId, rwt, AccessControlType.Allow);
                security.AddAccessRule(rule);

                // The account name is mapped to a SID when the rule is added; a name that cannot
                // be mapped raises IdentityNotMappedException, handled below.
                string id = WindowsIdentity.GetCurrent().Name;
                PipeAccessRights fc = PipeAccessRights.FullControl;
                rule = new PipeAccessRule(id, fc, AccessControlType.Allow);
                security.AddAccessRule(rule);

                NamedPipeServerStream stream = NamedPipeServerStreamAcl.Create(pipeName, direction, maxNumber, mode, option, BUFFER_SIZE, BUFFER_SIZE, security);
                return new VerifyingNamedPipeServerStreamAdaptor(stream, this.verifier, this.logger, pipeName);
            }
            catch (System.Security.Principal.IdentityNotMappedException ex)
            {
                // Logs each unmapped identity and then rethrows, so the caller still sees the
                // original exception.
                logger?.OutputLog(string.Format("Exception : {0}", ex), "CreateServer");
                logger?.OutputLog(string.Format("  UnmappedIdentities : {0}", ex.UnmappedIdentities), "CreateServer");
                foreach (IdentityReference item in ex.UnmappedIdentities)
                {
                    logger?.OutputLog("    UnmappedIdentity : " + item.Value, "CreateServer");
                }
                throw;
            }
            catch (Exception ex)
            {
                logger?.OutputLog(string.Format(" Exception in CreateServer() in VerifyingNamedPipeServerFactory {0}", ex), "CreateServer");
                throw;
            }
        }

        /// <summary>Wraps a NamedPipeServerStream and verifies the client when it connects.</summary>
        private sealed class VerifyingNamedPipeServerStreamAdaptor : INamedPipeServerStreamAdaptor
        {
            public bool IsConnected { get { return stream.IsConnected; } }
            public int ReadTimeout { get { return stream.ReadTimeout; } set { stream.ReadTimeout = value; } }
            public int WriteTimeout { get { return stream.WriteTimeout; } set { stream.WriteTimeout = value; } }

            /// <summary>
            /// Win32 calls: the first gives the connected client's process ID, the second reports
            /// the bytes waiting in the pipe without consuming them.
            /// </summary>
            [DllImport("kernel32.dll", SetLastError = true)]
            static extern bool GetNamedPipeClientProcessId(Microsoft.Win32.SafeHandles.SafePipeHandle Pipe, out uint ClientProcessId);
            [DllImport("kernel32.dll", SetLastError = true)]
            static extern bool PeekNamedPipe(Microsoft.Win32.SafeHandles.SafePipeHandle hNamedPipe, IntPtr lpBuffer, uint nBufferSize, IntPtr lpBytesRead, out uint lpTotalBytesAvail, IntPtr lpBytesLeftThisMessage);

            /// <summary>
            /// With a 200 ms deadline and 5 ms sleeps, the reject path polls about 40 times at
            /// most, and reads at most 8192 bytes while looking for a request.
            /// </summary>
            private const int MaxRejectRequestBytes = 8192;
            private const int RejectResponseDeadlineMilliseconds = 200;
            private const int RejectResponsePollMilliseconds = 5;

            private readonly NamedPipeServerStream stream;
            private readonly PipeClientTrustVerifier verifier;
            private readonly ILogger logger;
            private readonly string pipeName;

            public VerifyingNamedPipeServerStreamAdaptor(NamedPipeServerStream stream, PipeClientTrustVerifier verifier, ILogger logger, string pipeName)
            {
                this.stream = stream;
                this.verifier = verifier;
                this.logger = logger;
                this.pipeName = pipeName;
            }

            /// <summary>
            /// Completes normally even when the client is rejected; in that case the stream has
            /// already been disposed or disconnected before this returns.
            /// </summary>
            public async Task WaitForConnection(CancellationToken cancellationToken)
            {
                await stream.WaitForConnectionAsync(cancellationToken).ConfigureAwait(false);

                uint clientPid;
                string reason;
                // Without a process ID the client cannot be verified, so it is treated as
                // untrusted.
                if (!GetNamedPipeClientProcessId(stream.SafePipeHandle, out clientPid))
                {
                    int lastWin32Error = Marshal.GetLastWin32Error();
                    logger?.OutputLog(string.Format("Pipe '{0}': failed to get client process id (Win32Error={1}). Rejecting the connection.", pipeName, lastWin32Error), "WaitForConnection");
                    Reject();
                }
                else if (!verifier.IsTrusted(clientPid, out reason))
                {
                    logger?.OutputLog(string.Format("Pipe '{0}': rejected client (pid={1}) - {2}.", pipeName, clientPid, reason), "WaitForConnection");
                    Reject();
                }
            }

            /// <summary>
            /// After a response is sent, the handle is closed rather than disconnected, because
            /// DisconnectNamedPipe discards data the client has not yet read. When no response was
            /// sent, a plain disconnect is used.
            /// </summary>
            private void Reject()
            {
                bool responded = false;
                try { responded = SendRejectResponse(); }
                catch (Exception ex) { logger?.OutputLog("Pipe '" + pipeName + "': failed to send the reject response (" + ex.GetType().Name + ": " + ex.Message + ").", "Reject"); }
                if (responded) SafeDispose();
                else SafeDisconnect();
            }

            private bool SendRejectResponse()
            {
                // Null means no complete request arrived in time, so there is nothing to answer.
                var request = ReadRequestWithinDeadline();
                if (request == null) return false;

                // The response echoes the request's Category and CommandKind, letting the client
                // match it to the command it sent.
                var response = new CommandResponse()
                {
                    Category = request.Category,
                    CommandKind = request.CommandKind,
                    Status = 194,
                    Content = CreateErrorContent()
                };
                byte[] bytes = response.ToByteArray();
                if (bytes == null) return false;

                stream.Write(bytes, 0, bytes.Length);
                return true;
            }

            private CommandRequest ReadRequestWithinDeadline()
            {
                var received = new System.IO.MemoryStream();
                var deadline = System.Diagnostics.Stopwatch.StartNew();
                while (true)
                {
                    uint available;
                    // Peeking first keeps the read below from blocking when the client has sent
                    // nothing yet.
                    if (!PeekNamedPipe(stream.SafePipeHandle, IntPtr.Zero, 0, IntPtr.Zero, out available, IntPtr.Zero))
                    {
                        int lastWin32Error = Marshal.GetLastWin32Error();
                        logger?.OutputLog(string.Format("Pipe '{0}': could not peek the client request (Win32Error={1}). Closing without a response.", pipeName, lastWin32Error), "ReadRequestWithinDeadline");
                        return null;
                    }
                    if (available > 0)
                    {
                        int remaining = MaxRejectRequestBytes - (int)received.Length;
                        if (remaining <= 0) return null;
                        // Reads at most what is available and at most what is left of the
                        // 8192-byte cap, so stream.Read returns without waiting; once 8192 bytes
                        // have arrived without a complete request, the method gives up.
                        var buffer = new byte[Math.Min(available, (uint)remaining)];
                        int read = stream.Read(buffer, 0, buffer.Length);
                        if (read > 0)
                        {
                            received.Write(buffer, 0, read);
                            // Parses the whole accumulated buffer after each chunk; for example, a
                            // 300-byte request arriving as 200 and then 100 bytes fails to parse
                            // after the first chunk and succeeds after the second.
                            var request = TryCreateRequest(received);
                            if (request != null) return request;
                        }
                    }
                    // Checked after any read, so data that arrives just before the deadline is
                    // still parsed.
                    if (deadline.ElapsedMilliseconds >= RejectResponseDeadlineMilliseconds) return null;
                    Thread.Sleep(RejectResponsePollMilliseconds);
                }
            }

            private static CommandRequest TryCreateRequest(System.IO.MemoryStream received)
            {
                // Parses from a fresh copy positioned at zero; the accumulating stream's position
                // sits at its end after each Write.
                using (var stream = new System.IO.MemoryStream(received.ToArray()))
                {
                    // Only an incomplete buffer yields null; any other parse exception propagates
                    // up to Reject, which logs it and falls back to disconnecting.
                    try { return CommandRequest.Create(stream); }
                    catch (InsufficientProtocolDataException) { return null; }
                }
            }

            private static byte[] CreateErrorContent()
            {
                string errorString = CommonCommand.SerializeToJson(new ErrorMessage() { Message = "connection is not permitted" });
                // The error text is serialized as JSON and sent as UTF-8 bytes in the response
                // content.
                return CommonCommand.ConvertStringToByteArray(errorString, CodePage.UTF_8);
            }

            private void SafeDisconnect()
            {
                // Errors are ignored because this runs while a connection is already being
                // refused.
                try { if (stream.IsConnected) stream.Disconnect(); } catch { }
            }

            private void SafeDispose()
            {
                try { stream.Dispose(); } catch { }
            }

            public int Read(byte[] buffer, int offset, int count)
            {
                return stream.Read(buffer, offset, count);
            }

            public void Write(byte[] buffer, int offset, int count)
            {
                stream.Write(buffer, offset, count);
            }
            public void Dispose()
            {
                stream.Dispose();
            }
        }
    }
}
