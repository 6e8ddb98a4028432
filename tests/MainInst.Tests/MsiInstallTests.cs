using System;
using MainInst.MsiInstallLibrary;
using Xunit;

namespace MainInst.Tests
{
    public class MsiInstallTests
    {
        [Fact]
        public void CommandLineCarriesThePackageTheChosenOptionsAndQuietMode()
        {
            string args = WindowsInstaller.BuildArguments(@"C:\inst\Scanner\ADS-1234.msi", "LANGID=1031 IP=192.0.2.7 REINSTALLMODE=vomus REINSTALL=ALL", string.Empty, true);

            Assert.Equal("/i \"C:\\inst\\Scanner\\ADS-1234.msi\" LANGID=1031 IP=192.0.2.7 REINSTALLMODE=vomus REINSTALL=ALL /qn /norestart", args);
            Assert.Equal("/i \"Tool.msi\" /l*v \"C:\\log.txt\" /qb /norestart", WindowsInstaller.BuildArguments("Tool.msi", null, @"C:\log.txt", false));
        }

        [Fact]
        public void InstallThatCannotRunThrowsForTheInstallPagesErrorPath()
        {
            // Off Windows msiexec does not exist; on Windows a missing package makes msiexec fail. Either way the
            // install page's worker must see an exception, not a silent success.
            Assert.ThrowsAny<Exception>(() => new WindowsInstaller().InstallMsi(null, "/nonexistent/Scanner.msi", string.Empty, string.Empty, true));
        }
    }
}
