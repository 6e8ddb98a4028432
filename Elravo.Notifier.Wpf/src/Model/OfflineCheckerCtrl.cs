/*
 * Decides whether to launch an external offline-checker tool for a device, and launches it at most
 * once per process. The constructor captures the printer and scanner names, the spooler port and
 * the connection interface. RunIfNecessary applies the setting and trigger rules and then calls
 * Run. Run builds key="value" arguments and starts the tool from a folder under the directory of
 * the path returned by the monitor service. A static flag shared by all instances stops any launch
 * after the first Run call. Failures are logged and swallowed rather than thrown.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Diagnostics;
using MvvmCross.Platform;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Utils;

namespace Elravo.Notifier.Wpf.Model
{
    internal class OfflineCheckerCtrl
    {
        private const string FilenameOfOfflineChecker = "BrotherOfflineChk.exe";
        private const string PathOfOfflineChecker = @"TOOLS\OfflineChecker";

        /// <summary>
        /// 何度も表示することはないように制御するフラグ
        /// </summary>
        private static bool _hasDisplayedOfflineChecker = false;

        private readonly string friendlyName;
        private readonly string scannerName;
        private readonly PrinterSpooler printerSpooler;
        private readonly string portName;
        private readonly Elravo.Common.Descriptor.Element.ConnectionType connectionType;
        private readonly Trigger trigger;

        internal enum Trigger
        {
            Printer = 0,
            Scanner = 1,
        }

        /// <summary>
        /// The spooler entry is read here, so portName reflects the spooler state at construction
        /// time, not at Run time.
        /// </summary>
        internal OfflineCheckerCtrl(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfo, Trigger trigger)
        {
            friendlyName = DeviceInfoExtensions.GetFriendlyName(deviceInfo, DeviceInfoExtensions.GetFriendlyDeviceType.Printer);
            scannerName = DeviceInfoExtensions.GetFriendlyName(deviceInfo, DeviceInfoExtensions.GetFriendlyDeviceType.Scanner);
            printerSpooler = new PrinterSpooler(friendlyName);
            portName = printerSpooler.printerInfo.pPortName;
            connectionType = deviceInfo.ConnectionInfo.Interface;

            this.trigger = trigger;
        }

        internal void RunIfNecessary(Elravo.UI.Core.ValueObjects.DeviceStatusType deviceStatusType)
        {
            try
            {
                // The flag is static, so a launch by any instance blocks every later instance too.
                if (_hasDisplayedOfflineChecker)
                {
                    // 起動済み
                    return;
                }

                // The setting is read anew on each call, so turning the option off takes effect
                // without recreating this object.
                var appSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());

                if (!(appSettingService.AppSetting.NotificationSetting.IsAutoRepairConnection))
                {
                    // 機能自体がOFF
                    return;
                }

                switch (trigger)
                {
                    case Trigger.Printer:
                        // For the printer trigger, an Offline status launches the tool whatever
                        // the interface. Any other status launches only for a USB or Network
                        // connection whose spooler entry is paused or set to work offline. For
                        // example, Online over USB with a paused queue launches, while Online over
                        // any other interface returns.
                        if (deviceStatusType != Elravo.UI.Core.ValueObjects.DeviceStatusType.Offline)
                        {
                            if (connectionType != Elravo.Common.Descriptor.Element.ConnectionType.USB &&
                                connectionType != Elravo.Common.Descriptor.Element.ConnectionType.Network)
                            {
                                return;
                            }

                            if (!printerSpooler.OfflineOrStop)
                            {
                                return;
                            }
                        }

                        break;

                    // The scanner trigger ignores the status and launches only for Network
                    // connections.
                    case Trigger.Scanner:
                        if (connectionType != Elravo.Common.Descriptor.Element.ConnectionType.Network)
                        {
                            return;
                        }

                        break;
                }

                // The flag is set once Run returns, including when Run logged an error or found no
                // desktop path, so no later attempt is made.
                this.Run();
                _hasDisplayedOfflineChecker = true;
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Exception in OfflineCheckerCtrl.RunIfNecessary.", ex);
            }
        }

        internal void Run()
        {
            // 起動パラメータを準備
            string getParam(string key, string value)
            {
                // Double quotes keep a name with spaces together as one argument.
                return $"{key}=\"{value}\"";
            }

            try
            {
                var currentProcess = Process.GetCurrentProcess();

                // Any interface other than USB is passed as NET. For example, a scanner trigger
                // over a network gives Interface="NET" and RunTriger="scanner".
                var arg = string.Join(" ", new[]
                {
                    getParam("PrinterName", this.trigger == Trigger.Printer ? friendlyName : scannerName),
                    getParam("PortName", this.portName),
                    getParam("Interface",
                        this.connectionType == Elravo.Common.Descriptor.Element.ConnectionType.USB
                            ? "USB"
                            : "NET"),
                    getParam("IsAdminUser",
                        IsAdministratorsMember() ? "TRUE" : "FALSE"),
                    getParam("RunTriger",
                        this.trigger == Trigger.Printer
                            ? "printer"
                            : "scanner"),
                });

                // The tool is located relative to the directory part of the path the monitor
                // service returns. When that is null, Run ends without starting anything.
                var desktopPath = Path.GetDirectoryName(RDI.Resolve<IIPSProcessControlService>()
                    .GetDesktopPathFromMonitor());

                if(desktopPath is null)
                {
                    return;
                }

                var path = Path.Combine(desktopPath, PathOfOfflineChecker, FilenameOfOfflineChecker);
                var extProcInfo = new ProcessStartInfo()
                {
                    FileName = path,
                    Arguments = arg,
                };

                Process.Start(extProcInfo);
                LogOutput.LogWriteAsync(LogOutput.Event.DEBUG, "", extProcInfo);
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Exception in OfflineCheckerCtrl.Run.", ex);
            }
        }

        /// <summary>
        /// Checks whether the current user belongs to the local machine group found by the given
        /// SID. Any lookup failure is logged and counted as not a member, so the argument becomes
        /// IsAdminUser="FALSE".
        /// </summary>
        private static bool IsAdministratorsMember()
        {
            try
            {
                using var context = new PrincipalContext(ContextType.Machine);
                var user = UserPrincipal.Current;
                var group = GroupPrincipal.FindByIdentity(
                    context, "S-1-5-32-544");
                return user.IsMemberOf(group);
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Exception in IsAdministratorsMember.", ex);
                return false;
            }
        }
    }
}
