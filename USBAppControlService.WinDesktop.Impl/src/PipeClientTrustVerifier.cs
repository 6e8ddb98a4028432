/*
 * Decides whether a process that connects over a pipe may be served, by comparing code-signing
 * certificates. IsTrusted resolves the client process id to its executable path. It then reads the
 * signer certificate thumbprint of that file and of the service's own executable. It accepts the
 * client only when both thumbprints exist and are equal when letter case is ignored; every failed
 * step returns false with a reason text.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using AppControl.Interface;

namespace USBAppControlService.WinDesktop.Impl
{
    /// <summary>
    /// Trusts a pipe client when its executable is signed with the same certificate as this
    /// service's own executable.
    /// </summary>
    public sealed class PipeClientTrustVerifier
    {
        /// <summary>
        /// The smallest access right that QueryFullProcessImageName needs.
        /// </summary>
        private const uint PROCESS_QUERY_LIMITED_INFORMATION = 0x1000;

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr OpenProcess(uint dwDesiredAccess, bool bInheritHandle, uint dwProcessId);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool QueryFullProcessImageName(IntPtr hProcess, uint dwFlags, StringBuilder lpExeName, ref uint lpdwSize);

        private readonly ILogger logger;

        public PipeClientTrustVerifier(ILogger logger)
        {
            this.logger = logger;
        }

        public bool IsTrusted(uint clientProcessId, out string reason)
        {
            string clientImage = GetProcessImagePath(clientProcessId);
            if (clientImage == null)
            {
                reason = "the client executable could not be determined (Win32Error=" + Marshal.GetLastWin32Error() + ")";
                return false;
            }
            // Read on every call. If the service itself is unsigned, every client is rejected,
            // because there is nothing to compare with.
            string serviceSigner = GetSignerThumbprint(Environment.ProcessPath);
            if (serviceSigner == null)
            {
                reason = "the service executable carries no signature to compare with";
                return false;
            }
            string clientSigner = GetSignerThumbprint(clientImage);
            if (clientSigner == null)
            {
                reason = "the client executable is not signed (" + clientImage + ")";
                return false;
            }
            // Thumbprints are hex text of the certificate hash, so letter case carries no meaning
            // in the comparison.
            if (!string.Equals(serviceSigner, clientSigner, StringComparison.OrdinalIgnoreCase))
            {
                reason = "the client executable is signed by another publisher (" + clientImage + ")";
                return false;
            }
            reason = null;
            // Only trusted clients are logged here; for a rejection the caller gets the reason
            // through the out parameter.
            logger?.OutputLog("Trusted pipe client : " + clientImage, nameof(IsTrusted));
            return true;
        }

        private static string GetProcessImagePath(uint processId)
        {
            IntPtr process = OpenProcess(PROCESS_QUERY_LIMITED_INFORMATION, false, processId);
            if (process == IntPtr.Zero)
            {
                return null;
            }
            try
            {
                // The buffer holds 1024 characters. On input, size holds that capacity; on
                // success, the call writes the path length back into size.
                var path = new StringBuilder(1024);
                uint size = (uint)path.Capacity;
                return QueryFullProcessImageName(process, 0, path, ref size) ? path.ToString() : null;
            }
            finally
            {
                // The handle is closed whatever the query returns, and also if it throws.
                CloseHandle(process);
            }
        }

        private static string GetSignerThumbprint(string path)
        {
            try
            {
                // Returns the signer certificate's hash as hex text. Any exception, including one
                // for a missing file, is mapped to null by the catch below.
                return X509Certificate.CreateFromSignedFile(path).GetCertHashString();
            }
            catch (Exception)
            {
                // An unsigned file has no certificate to read.
                return null;
            }
        }
    }
}
