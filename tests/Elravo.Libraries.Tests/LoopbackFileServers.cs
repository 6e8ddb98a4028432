/*
 * Starts a real FTP daemon and SSH daemon on the loopback interface for the upload tests, each on
 * its own free port, with configuration kept in a per-instance temporary folder. The constructor
 * writes both configurations and a host key, launches the daemons and blocks until both ports
 * accept connections; Dispose kills them and removes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Elravo.Libraries.Tests
{
    /// <summary>
    /// Debian's vsftpd and OpenSSH sshd (installed by .ci/run, with the test account below) started on 127.0.0.1 on
    /// free ports with configurations in a temporary folder, and stopped again on Dispose.
    /// </summary>
    public sealed class LoopbackFileServers : IDisposable
    {
        public const string User = "elravoftp";
        public const string Password = "Elr4vo-test";
        public static readonly string Home = "/home/" + User;

        private readonly string dir = Directory.CreateTempSubdirectory("elravo-servers").FullName;
        private readonly Process ftp, ssh;
        /// <summary>
        /// Property initializers run before the constructor body, so both ports are known when the
        /// configuration files are written.
        /// </summary>
        public int FtpPort { get; } = FreePort();
        public int SftpPort { get; } = FreePort();

        public LoopbackFileServers()
        {
            // These directories must exist before the daemons start; the first is the
            // secure_chroot_dir named in the vsftpd configuration.
            Directory.CreateDirectory("/var/run/vsftpd/empty");
            Directory.CreateDirectory("/run/sshd");
            File.WriteAllText(Path.Combine(dir, "vsftpd.conf"), string.Join("\n",
                "listen=YES", "listen_ipv6=NO", "listen_address=127.0.0.1", "listen_port=" + FtpPort, "background=NO",
                "anonymous_enable=NO", "local_enable=YES", "write_enable=YES", "pam_service_name=vsftpd", "seccomp_sandbox=NO",
                "pasv_address=127.0.0.1", "secure_chroot_dir=/var/run/vsftpd/empty", ""));
            Run("/usr/bin/ssh-keygen", $"-q -t ed25519 -N \"\" -f {dir}/host_key").WaitForExit(10000);
            File.WriteAllText(Path.Combine(dir, "sshd_config"), string.Join("\n",
                "ListenAddress 127.0.0.1", "Port " + SftpPort, $"HostKey {dir}/host_key", $"PidFile {dir}/sshd.pid",
                "PasswordAuthentication yes", "KbdInteractiveAuthentication no", "UsePAM no", "Subsystem sftp internal-sftp", ""));
            // background=NO and sshd's -D keep each daemon in the started process itself, so these
            // handles are what Dispose kills.
            ftp = Run("/usr/sbin/vsftpd", Path.Combine(dir, "vsftpd.conf"));
            ssh = Run("/usr/sbin/sshd", $"-D -e -f {dir}/sshd_config");
            WaitListening(FtpPort);
            WaitListening(SftpPort);
        }

        private static Process Run(string file, string args) =>
            Process.Start(new ProcessStartInfo(file, args) { RedirectStandardError = true, RedirectStandardOutput = true });

        /// <summary>
        /// Binding to port 0 lets the system choose an unused port, which is read back and released
        /// for a server to take.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static void WaitListening(int port)
        {
            // Up to 100 attempts 100 ms apart, about ten seconds, before the constructor fails
            // with a TimeoutException.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; } catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("no server on 127.0.0.1:" + port);
        }

        public void Dispose()
        {
            foreach (var p in new[] { ftp, ssh })
            {
                // An InvalidOperationException is swallowed so the other daemon is still stopped
                // and the folder still deleted.
                try { p.Kill(true); p.WaitForExit(5000); } catch (InvalidOperationException) { }
            }
            Directory.Delete(dir, true);
        }
    }
}
