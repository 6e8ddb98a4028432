/*
 * Tests UI core services against real files. FolderDataStore is a DispatchProxy that plays both
 * the data store and its directory, mapping reads and writes to a temporary folder. Two services
 * created over one store therefore share files the way two processes share the app's data folder.
 * Tests that reset the MvvmCross container share one xUnit collection, so they never run alongside
 * each other.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Services;
using Xunit;

namespace Elravo.UI.Core.Tests
{
    /// <summary>The app's data folder: a temporary folder that the setting store's files are written to.</summary>
    public class FolderDataStore : DispatchProxy
    {
        public string Folder { get; private set; }

        /// <summary>
        /// Handles only the members these tests reach; any other member throws
        /// NotSupportedException naming it.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            switch (targetMethod.Name)
            {
                case nameof(IDataStoreService.GetUserApplicationDataDirectory):
                    // The directory is a second proxy of this class, carrying the same folder so
                    // its get_Path returns it.
                    var directory = Create<IDirectory, FolderDataStore>();
                    ((FolderDataStore)(object)directory).Folder = Folder;
                    return directory;
                case "get_Path":
                    return Folder;
                case nameof(IDataStoreService.ReadFromFile):
                    // The first argument is read as an IEntry whose Path is the folder, and the
                    // second as the file name within it; a missing file reads as null.
                    var path = Path.Combine(((IEntry)args[0]).Path, (string)args[1]);
                    return File.Exists(path) ? File.ReadAllBytes(path) : null;
                case nameof(IDataStoreService.WriteToFile):
                    File.WriteAllBytes(Path.Combine(((IEntry)args[0]).Path, (string)args[1]), (byte[])args[2]);
                    // Writes always report success; a write that fails throws instead.
                    return new FileSystemResult<bool>(true, FileSystemError.None);
                default:
                    throw new NotSupportedException(targetMethod.Name);
            }
        }

        public static IDataStoreService InTemporaryFolder()
        {
            var store = Create<IDataStoreService, FolderDataStore>();
            ((FolderDataStore)(object)store).Folder = Directory.CreateTempSubdirectory("elravo-ui-services").FullName;
            return store;
        }
    }

    [Collection("MvvmCross IoC")]
    public class CurrentDeviceServiceTests
    {
        [Fact]
        public void ChosenDeviceIsStoredForTheOtherProcessAndItsChangeOnDiskReachesTheApp()
        {
            TestIoC.Reset();
            TestIoC.RegisterDouble<IDemoModeService>();
            var dataStore = FolderDataStore.InTemporaryFolder();
            // Two services over the same store play the app and the notifier; the second reads
            // what the first wrote.
            var app = new CurrentDeviceService(new SettingStoreService(dataStore, null), dataStore);
            var notifier = new CurrentDeviceService(new SettingStoreService(dataStore, null), dataStore);
            Assert.Null(app.CurrentDevice);

            app.UpdateCurrentDevice(DeviceInfoCapability.CreateBuilder().SetUniqueId("device-1").SetModelName("MFC-100").Build());
            Assert.Equal("device-1", app.CurrentDevice.UniqueId);
            Assert.Equal("device-1", notifier.CurrentDevice.UniqueId);

            using (var changed = new ManualResetEventSlim())
            {
                app.SetActionOnFileChanged(changed.Set);
                notifier.UpdateCurrentDevice(DeviceInfoCapability.CreateBuilder().SetUniqueId("device-2").SetModelName("ADS-200").Build());
                // Waits up to 10 seconds for the app's file-change callback after the notifier
                // writes device-2, before reading the app's current device.
                Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
            }
            Assert.Equal("device-2", app.CurrentDevice.UniqueId);
            app.Dispose();
        }
    }

    [Collection("MvvmCross IoC")]
    public class MonitorSettingServiceTests
    {
        [Fact]
        public void NotifierStaysResidentUntilTheAppTurnsItOff()
        {
            TestIoC.Reset();
            MvvmCross.Platform.Mvx.RegisterSingleton(FolderDataStore.InTemporaryFolder());
            // A fresh service each time, so the third can only learn of the change through the
            // file the second wrote in the temporary folder.
            Assert.True(new MonitorSettingService().CanResidentOnStartup);

            Assert.True(new MonitorSettingService().DisableResidentOnStartup());

            Assert.False(new MonitorSettingService().CanResidentOnStartup);
        }
    }

    public class AddedServiceRuleTests
    {
        [Fact]
        public void NodeNameResolvesToItsIPv4AddressAndNoNameToNone()
        {
            var dns = new DnsService();
            Assert.Equal("127.0.0.1", dns.GetIPAddress("localhost"));
            Assert.Null(dns.GetIPAddress(null));
            Assert.Null(dns.GetIPAddress(" "));
        }

        [Fact]
        public void OperationLogKeepsEachDevicesStatesAndANullLeavesAStateAsItWas()
        {
            var service = new OperationLogInformationManagementService();
            var first = DeviceInfoCapability.CreateBuilder().SetUniqueId("device-1").Build();
            var second = DeviceInfoCapability.CreateBuilder().SetUniqueId("device-2").Build();

            // The second call passes null for the first flag, so BOCRegistered keeps 1 while
            // BOCInSubscMode becomes 1; the null in SetOfferingStatus leaves that state unset, so
            // only AgreeReceiveOffering=0 and ReceiveServiceInfo=1 appear, and a device never set
            // logs an empty string.
            service.SetDeviceBOCStatus(first, true, false);
            service.SetDeviceBOCStatus(first, null, true);
            service.SetOfferingStatus(first, false, null, true);
            service.SetBOLLoginStatus(second, true);

            Assert.Equal("BOCRegistered=1,BOCInSubscMode=1,AgreeReceiveOffering=0,ReceiveServiceInfo=1", service.GetLogValue(first));
            Assert.Equal("BOLLogin=1", service.GetLogValue(second));
            Assert.Equal(string.Empty, service.GetLogValue(DeviceInfoCapability.CreateBuilder().SetUniqueId("device-3").Build()));
        }

        [Fact]
        public void NotifierThatIsNotInstalledDoesNotStart()
        {
            // An empty folder, so the monitor program is missing: starting it returns -1, while
            // the path is still computed from the folder.
            var folder = Directory.CreateTempSubdirectory("elravo-ips").FullName;
            var service = new IPSProcessControlService { InstallFolder = folder };

            Assert.Equal(-1, service.StartMonitorFromDesktop().Result);
            Assert.False(service.IsMonitorExist());
            Assert.Equal(Path.Combine(folder, "iPSMonitor.exe"), service.GetMonitorPathFromDesktop());
        }

        [Fact]
        public void DesktopPathNamesTheProgramTheNotifierStartsAndTheProcessControlStarts()
        {
            // The notifier starts the app as Process.Start(GetDesktopPathFromMonitor(), "-nodisplay") (019 App).
            var service = new IPSProcessControlService { InstallFolder = Directory.CreateTempSubdirectory("elravo-ips").FullName };
            var program = service.GetDesktopPathFromMonitor();
            // A shell script at the computed path, made executable, is enough for the start to
            // succeed.
            File.WriteAllText(program, "#!/bin/sh\n");
            File.SetUnixFileMode(program, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

            Assert.NotEqual(-1, service.StartDesktopFromMonitor().Result);
        }

        [Fact]
        public void HelpOpensAtTheSectionOnlyWhenThePageIsInstalled()
        {
            var folder = Directory.CreateTempSubdirectory("elravo-help").FullName;
            var page = Path.Combine(folder, "index.html");
            // Before the page exists no URI is returned; afterwards it is the file URI with the
            // section as its fragment.
            Assert.Null(HelpFileService.GetHelpUri(page, "section-1-4"));

            File.WriteAllText(page, "<html></html>");

            Assert.Equal(new Uri(page).AbsoluteUri + "#section-1-4", HelpFileService.GetHelpUri(page, "section-1-4"));
        }
    }
}
