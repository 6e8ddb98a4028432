/*
 * At startup, sets the protocols ServicePointManager uses for outgoing TLS connections, based on
 * the Windows version.
 */
using System;
using System.Net;

using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Services
{
    public class TlsSettingService
    {
        // .NET FrameworkのVersionによってTLSのデフォルト値が異なる
        // .NET Framework 4.5以下は  SSL3(Ssl3) | TLS1.0(Tls)
        // .NET Framework 4.6以上は Systemdefault(システム設定などを参照して、最適なバージョンを参照する)
        // Windows 8(.NET Framework 4.6以上がないと利用できない) or Windows Server 2012未満は OS非対応のためTLS1.2を利用できない
        public static void SetupTlsSetting()
        {
            var version = Environment.OSVersion.Version;
            // Versions from 6.2 upward leave the framework default untouched; 6.1, for example,
            // takes the fallback path below.
            if (version.Major > 6 || (version.Major == 6 && version.Minor >= 2))
            {
                // (Windows8 or Windows Server 2012)以降の場合は.NET 4.6以上で OSとしてTLSができるバージョンとなる
                LogOutput.LogWriteAsync(LogOutput.Event.System, "Can use SystemDefault").Wait();
                return;
            }

            try
            {
                // Tls, Tls11 and Tls12 are tried first, then Tls and Tls11, then Tls alone, with
                // each rejected setting logged. The last assignment has no catch of its own.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            catch(Exception e)
            {
                // Wait() blocks until the log entry is written, so this method finishes only after
                // its log output.
                LogOutput.LogWriteAsync(LogOutput.Event.WarningError, "Can't use TLS1.2", objects: LogOutput.ObjectContainer(e)).Wait();
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11;
                }
                catch (Exception e11)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.WarningError, "Can't use TLS1.1", objects: LogOutput.ObjectContainer(e11)).Wait();
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                }
            }
        }

    }
}
