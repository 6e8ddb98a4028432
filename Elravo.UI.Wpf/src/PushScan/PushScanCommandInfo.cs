/*
 * Turns the command line that launches the app for a device push-scan event into a scan key type
 * and a device description, and can then build that device's default push-scan settings. The
 * constructor parses the event and device options, maps the event GUID to a ScanKeyType, and
 * resolves the device through the imaging class registry keys. It matches those keys first against
 * the device manager's history and then against a live device search.
 * CreateDeviceDefaultPushScanSettingInfo must be called after construction; until then
 * DeviceDefaultPushScanSettingInfo stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.Services;
using System.Threading;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.BaseFunc;
using System.Linq.Expressions;
using System.Net;
using System.Net.Sockets;
using Elravo.Functions.Device;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Device;
using Elravo.Libraries.Shared;
using Elravo.Common.Error;
using Microsoft.Win32;
using Elravo.Functions.BaseFunc;

namespace Elravo.UI.Wpf.PushScan
{
    public class PushScanCommandInfo
    {
        /// <summary>
        /// Prefixes of the two options that the constructor reads; any other token in the command
        /// line is ignored.
        /// </summary>
        const string stiEventOption = "/StiEvent:";
        const string stiDeviceOption = "/StiDevice:";

        /// <summary>
        /// Event GUIDs are kept in lowercase because ConvertStringToScanKeyType lowercases its
        /// input before the switch, so braces must be present but letter case is free.
        /// </summary>
        const string imageGuid = "{a6c5a715-8c6e-11d2-977a-0000f87a926f}";
        const string fileGuid = "{fc4767c1-c8b3-48a2-9cfa-2e90cb3d3590}";
        const string ocrGuid = "{9d095b89-37d6-4877-afed-62a297dc6dbe}";
        const string emailGuid = "{c686dcee-54f2-419e-9a27-2fc7f2e98f9e}";

        /// <summary>
        /// Registry names used to find the device's class key, its MatchingDeviceId, its DeviceData
        /// subkey and the USB serial-number flags.
        /// </summary>
        const string registryDevicesParentKey = @"SYSTEM\CurrentControlSet\Control\Class\";
        const string registryUsbFlags = @"SYSTEM\CurrentControlSet\Control\usbflags";
        const string resistryValueNameMatchingDeviceId = "MatchingDeviceId";
        const string registryKeyDeviceData = @"\DeviceData";
        const string registryValueNameNodeName = "DeviceNodeName";
        const string registryValueNameIpAddr = "DeviceIpAddr";
        const string matchingDeviceIdUsb = "usb";
        const string matchingDeviceIdVid = "vid_";
        const string matchingDeviceIdPid = "pid_";
        const string registryValueNameDeviceId = "DeviceID";
        const string registryImageRootKey = @"SYSTEM\CurrentControlSet\Control\Class\{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}";
        const string registryValueNameGlobalSer = "GlobalDisableSerNumGen";
        /// <summary>
        /// Yields four uppercase hex digits for each id; vendor 6699 and product 3 give
        /// "IgnoreHWSerNum1A2B0003".
        /// </summary>
        const string registryValueNameIndivisualSerFormat = "IgnoreHWSerNum{0:X4}{1:X4}";


        /// <summary>
        /// Set once in the constructor; the lookup throws rather than returning null, so a
        /// constructed instance always has it.
        /// </summary>
        public DeviceInfoCapability DeviceInfo { get; private set; } = null;
        /// <summary>
        /// Null until CreateDeviceDefaultPushScanSettingInfo runs, and stays null if that build
        /// fails.
        /// </summary>
        public PushScanSettingInfo DeviceDefaultPushScanSettingInfo { get; private set; } = null;
        public PushScanSettingInfo.Types.ScanKeyType Event { get; private set; }

        /// <summary>
        /// Throws ArgumentException when either option is missing, the event GUID is unknown, or
        /// the device cannot be resolved. Each step is logged and the log writes are waited on
        /// synchronously.
        /// </summary>
        public PushScanCommandInfo(string pushScanEventCommandOption)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LogStart, "CommandOption", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(pushScanEventCommandOption)).Wait();
            // Tokens are split on spaces and commas, so "/StiDevice:X,/StiEvent:Y" and
            // "/StiDevice:X /StiEvent:Y" parse the same way.
            String[] opts = pushScanEventCommandOption.Split(new[] { ' ', ',' });
            // This is only a quick count check; the null checks after the loop decide whether the
            // two required options are really there.
            if (opts.Length < 2) throw new ArgumentException("Bad command params.");

            string eventGuid = null;
            string deviceId = null;
            // When an option appears twice, the later occurrence wins.
            foreach (string opt in opts)
            {
                if (opt.StartsWith(stiEventOption))
                {
                    eventGuid = GetID(opt, ':');
                }
                else if (opt.StartsWith(stiDeviceOption))
                {
                    deviceId = GetID(opt, ':');
                }
            }
            if (eventGuid == null || deviceId == null) throw new ArgumentException("Bad command params.");
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LogStart, "eventGuid/deviceId", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(eventGuid, deviceId)).Wait();

            // The device is resolved after the event, so an unknown event GUID fails before any
            // registry or search work happens.
            this.Event = ConvertStringToScanKeyType(eventGuid);
            // This virtual method runs inside the base constructor, so an override runs before any
            // derived constructor body has set its fields.
            this.DeviceInfo = ConvertStringToDeviceInfoCapability(deviceId);
        }

        /// <summary>
        /// Not called by the constructor, because it opens a ScanProvider and waits on the device's
        /// scan capability.
        /// </summary>
        public void CreateDeviceDefaultPushScanSettingInfo()
        {
            this.DeviceDefaultPushScanSettingInfo = CreateDeviceDefaultPushScanSettingInfo(this.DeviceInfo);
        }


        /// <summary>
        /// Static factory with the same behaviour and exceptions as the constructor.
        /// </summary>
        public static PushScanCommandInfo GetPushScanCommandInfo(string pushScanEventCommandOption)
        {

            return new PushScanCommandInfo(pushScanEventCommandOption);
        }
        /// <summary>
        /// Returns only the text between the first and second separator. For example,
        /// "/StiDevice:abc" with ':' gives "abc", "vid_1a2b" with '_' gives "1a2b", and "a:b:c"
        /// gives "b".
        /// </summary>
        private static string GetID(string param, char separator)
        {
            var opts = param?.Split(separator);

            if (opts == null || opts.Length < 2) throw new ArgumentException("Bad command params.");

            return opts[1];
        }
        /// <summary>
        /// Maps by exact match after lowercasing, so a GUID without its braces throws.
        /// </summary>
        private PushScanSettingInfo.Types.ScanKeyType ConvertStringToScanKeyType(string eventGuid)
        {
            eventGuid = eventGuid.ToLower();
            switch (eventGuid)
            {
                case imageGuid:
                    return PushScanSettingInfo.Types.ScanKeyType.IMAGE;
                case fileGuid:
                    return PushScanSettingInfo.Types.ScanKeyType.FILE;
                case ocrGuid:
                    return PushScanSettingInfo.Types.ScanKeyType.OCR;
                case emailGuid:
                    return PushScanSettingInfo.Types.ScanKeyType.EMAIL;
            }
            throw new ArgumentException("Unknown push scan event.");
        }
        /// <summary>
        /// Returns the first subkey whose DeviceID matches, ignoring case; the caller owns that key
        /// and must dispose it, and every non-matching key is disposed here.
        /// </summary>
        private static RegistryKey FindRegKeyWithImagingRootQuery(string deviceId)
        {
            using (RegistryKey keys = Registry.LocalMachine.OpenSubKey(registryImageRootKey, false))
            {
                foreach (string sub in keys.GetSubKeyNames())
                {
                    var subkeyRef = keys.OpenSubKey(sub);
                    if (subkeyRef != null)
                    {
                        string d = subkeyRef.GetValue(registryValueNameDeviceId) as string;
                        if (deviceId.Equals(d, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return subkeyRef;
                        }
                        subkeyRef.Dispose();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Collects every subkey of the imaging class key whose DeviceID equals deviceID, ignoring
        /// case, because more than one driver instance can carry the same id. The returned keys
        /// stay open and the caller must dispose them.
        /// </summary>
        private static List<RegistryKey> GetTargetCandidates(string deviceID)
        {
            var targetCandidates = new List<RegistryKey>();
            using (RegistryKey keys = Registry.LocalMachine.OpenSubKey(registryImageRootKey, false))
            {
                foreach (string sub in keys.GetSubKeyNames())
                {
                    // A subkey that throws while being opened or read is skipped, and the scan
                    // moves on to the remaining subkeys.
                    try
                    {
                        var subkeyRef = keys.OpenSubKey(sub);
                        if (subkeyRef != null)
                        {
                            string d = subkeyRef.GetValue(registryValueNameDeviceId) as string;
                            if (deviceID.Equals(d, StringComparison.InvariantCultureIgnoreCase))
                            {
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "Registry Key for WIA Device", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(subkeyRef.ToString())).Wait();
                                // The key is kept open for the caller, which reads
                                // MatchingDeviceId and DeviceData from it; only non-matching keys
                                // are disposed here.
                                targetCandidates.Add(subkeyRef);
                            }
                            else
                            {
                                subkeyRef.Dispose();
                            }

                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            return targetCandidates;
        }

        /// <summary>
        /// Returns true when the global flag or the per-device flag under usbflags has 0x01 as its
        /// first byte, checked in that order. A missing value, a non-binary value or an empty value
        /// counts as not set.
        /// </summary>
        private static bool IsHWSerialIgnoredOnEnvironment(int vendorID, int productID)
        {
            using (RegistryKey usbFlags = Registry.LocalMachine.OpenSubKey(registryUsbFlags, false))
            {
                byte[] immediateUserСontrol = usbFlags.GetValue(registryValueNameGlobalSer) as byte[];
                if (immediateUserСontrol != null && immediateUserСontrol.Length != 0 && immediateUserСontrol[0] == 0x01)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "GlobalDisableSerNumGen is set", LogOutput.TypeDebug, null).Wait();
                    return true;
                }

                // The per-device value name is built from the parsed USB ids, so it only means
                // something for USB candidates.
                string indivisualSerValueName = String.Format(registryValueNameIndivisualSerFormat, vendorID, productID);
                byte[] indivisualSer = usbFlags.GetValue(indivisualSerValueName) as byte[];
                if (indivisualSer != null && indivisualSer.Length != 0 && indivisualSer[0] == 0x01)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, indivisualSerValueName + " is set", LogOutput.TypeDebug, null).Wait();

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For each registry candidate, in order: classify it as USB or network from
        /// MatchingDeviceId, look for a matching device-history entry, and otherwise run a live
        /// search. The first non-null result is returned. If no candidate yields a device, the
        /// method throws; all exceptions are logged and rethrown.
        /// </summary>
        protected virtual DeviceInfoCapability ConvertStringToDeviceInfoCapability(string deviceId)
        {
            try
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.LogStart, "PushScanCommandInfo", LogOutput.TypeMethodTrace).Wait();

                // Caution: DeviceId received as parameter is driver's device id, not USB related id.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "DeviceID of WIA Device", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(deviceId)).Wait();

                // An empty list means no imaging class key carries this driver device id.
                var candidates = GetTargetCandidates(deviceId);
                if (candidates.Count == 0) throw new ArgumentException("Specified device has not been found in this PC. Please check if driver installation is successfully complete.");

                try
                {
                    foreach (var candidate in candidates)
                    {
                        // A candidate is treated as USB when this value contains lowercase "usb";
                        // anything else, including a missing value, takes the network branch.
                        string matchingIDValue = candidate.GetValue(resistryValueNameMatchingDeviceId) as string;
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "Registry Value of MatchingDeviceId", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(matchingIDValue)).Wait();

                        // The -1 values and the empty hint stay in place for whichever transport
                        // this candidate does not use.
                        int vidInt = -1;
                        int pidInt = -1;
                        string hintToDiscoverDevice = "";

                        bool isTargetUSB = false;
                        bool isTargetNetwork = false;

                        if (!String.IsNullOrEmpty(matchingIDValue) && matchingIDValue.Contains(matchingDeviceIdUsb))
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "Check USB Device", LogOutput.TypeDebug).Wait();

                            isTargetUSB = true;

                            // For example, "usb\vid_1a2b&pid_0003" splits into "usb", "vid_1a2b"
                            // and "pid_0003", giving vidhex "1a2b" and pidhex "0003".
                            var splitted = matchingIDValue.Split('&', '\\');
                            string vidhex = null;
                            string pidhex = null;
                            foreach (string s in splitted)
                            {
                                if (s.StartsWith(matchingDeviceIdVid))
                                {
                                    vidhex = GetID(s, '_');
                                }
                                else if (s.StartsWith(matchingDeviceIdPid))
                                {
                                    pidhex = GetID(s, '_');
                                }
                            }
                            // A USB candidate without both ids is skipped and the next candidate
                            // is tried.
                            if (vidhex == null || pidhex == null) continue;

                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "Vendor ID/Product ID", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(vidhex, pidhex)).Wait();
                            // Parsed as hex, so "1a2b" becomes 6699 and "0003" becomes 3. Non-hex
                            // text throws FormatException, which the outer catch logs and
                            // rethrows.
                            vidInt = int.Parse(vidhex, System.Globalization.NumberStyles.AllowHexSpecifier);
                            pidInt = int.Parse(pidhex, System.Globalization.NumberStyles.AllowHexSpecifier);

                        }
                        else
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "Check Network Device", LogOutput.TypeDebug).Wait();
                            isTargetNetwork = true;

                            using (RegistryKey deviceData = candidate.OpenSubKey("DeviceData"))
                            {
                                // The node name is preferred and the IP address is the fallback; a
                                // network candidate with neither is skipped.
                                hintToDiscoverDevice = deviceData.GetValue(registryValueNameNodeName) as string;
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "Registry Value of DeviceNodeName", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(hintToDiscoverDevice)).Wait();
                                if (string.IsNullOrEmpty(hintToDiscoverDevice))
                                {
                                    hintToDiscoverDevice = deviceData.GetValue(registryValueNameIpAddr) as string;
                                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "Registry Value of DeviceIpAddr", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(hintToDiscoverDevice)).Wait();

                                    if (string.IsNullOrEmpty(hintToDiscoverDevice)) continue;
                                }
                            }
                        }

                        DeviceInfoCapability retDevInfo = null;
                        // Device history is searched before any live discovery, and the first
                        // matching entry in list order wins.
                        foreach (var deviceContext in ApplicationService.Instance.DeviceManager.DeviceHistoryList)
                        {
                            var deviceHistory = deviceContext.DeviceInfoCapability;
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, "DeviceInfoCapability", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(deviceHistory)).Wait();
                            if (deviceHistory.ConnectionInfo.Interface == ConnectionType.CT_Network)
                            {
                                // The hint can be either a node name or an IP address, so both
                                // fields are compared, with an ordinal, case-sensitive match.
                                if (string.Equals(deviceHistory.ConnectionInfo.NodeName, hintToDiscoverDevice) ||
                                    string.Equals(deviceHistory.ConnectionInfo.IpAddress, hintToDiscoverDevice))
                                {
                                    // Hinted information matches registerd device history.
                                    retDevInfo = deviceHistory;
                                    break;
                                }
                            }
                            else if (deviceHistory.ConnectionInfo.Interface == ConnectionType.CT_USB)
                            {
                                if (deviceHistory.ConnectionInfo.VendorId == vidInt &&
                                    deviceHistory.ConnectionInfo.ProductId == pidInt)
                                {
                                    // Vendor ID/Product ID match with registered device history
                                    if (IsHWSerialIgnoredOnEnvironment(vidInt, pidInt))
                                    {
                                        // However, currently connected device shall be used
                                        // when devices have same vid/pid and HW serial is ignored.
                                        var currentDevice = ApplicationService.Instance.DeviceManager.CurrentDevice;
                                        // The continue moves to the next history entry. With
                                        // serial numbers ignored, a USB history entry is accepted
                                        // only when it is the current device; if there is no
                                        // current device, none of them is accepted.
                                        if (currentDevice == null) continue;


                                        var currentDeviceInfo = currentDevice.DeviceInfoCapability;
                                        // Entries are matched by UniqueId, because devices with
                                        // the same vid/pid cannot be told apart here when the
                                        // hardware serial is ignored.
                                        if (!String.Equals(deviceHistory.UniqueId, currentDeviceInfo.UniqueId)) continue;
                                    }

                                    // Device history is for current device.
                                    retDevInfo = deviceHistory;
                                    break;
                                }
                            }
                        }

                        if (retDevInfo == null)
                        {
                            // A live search is run only when history gave no match, and it runs
                            // once per candidate that reaches this point.
                            retDevInfo = GetDeviceInfoByDeviceSearch(vidInt, pidInt, hintToDiscoverDevice, isTargetUSB, isTargetNetwork);
                        }

                        if (retDevInfo != null) return retDevInfo;
                    }

                    // Reached when every candidate was skipped or found no device; both searches
                    // found nothing.
                    throw new ArgumentException("Not supported device id. Cannot get the connection information.");
                }
                finally
                {
                    // All candidate keys are disposed on every exit, including an early return or
                    // an exception.
                    foreach (var candidate in candidates)
                    {
                        candidate.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, $"Exception with Device ID : {deviceId}", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(ex)).Wait();
                // The log write happens before the rethrow, so every failure in the lookup,
                // including registry and parse errors, is recorded with the device id.
                throw ex;
            }
            finally
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.LogEnd, "PushScanCommandInfo", LogOutput.TypeMethodTrace).Wait();

            }

        }
        /// <summary>
        /// Blocks for up to 10000 ms waiting for the first acceptable search result. Returns null
        /// on timeout or on any exception, which is logged rather than rethrown.
        /// </summary>
        private static DeviceInfoCapability GetDeviceInfoByDeviceSearch(int vidInt, int pidInt, string hint, bool isPushScanRequestedViaUSB, bool isPushScanRequestedViaNetwork)
        {
            try
            {
                DeviceInfoCapability retDevInfo = null;
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Temporaily, $" No device info in history", LogOutput.TypeMethodTrace).Wait();
                // Setup DI for Search
                RDI.RegisterType<IDeviceIcon, DeviceIcon>();

                using (var searcher = new DeviceSearcher())
                {
                    using (ManualResetEventSlim mre = new ManualResetEventSlim(false))
                    {
                        // The hint is passed only when it is non-empty, so a USB search gets no
                        // search-address filtering.
                        searcher.Start(
                            CreateDiscoveryCondition(isPushScanRequestedViaUSB, isPushScanRequestedViaNetwork, !string.IsNullOrEmpty(hint)? hint : null, true),
                            status => { },
                            result =>
                            {
                                // A USB result must match both ids; any network result is
                                // accepted, since the condition already limits the search by
                                // interface and by the addresses resolved from the hint.
                                if (isPushScanRequestedViaUSB)
                                {
                                    if (result.DeviceInfoCapability.ConnectionInfo.VendorId == vidInt &&
                                        result.DeviceInfoCapability.ConnectionInfo.ProductId == pidInt)
                                    {
                                        retDevInfo = result.DeviceInfoCapability;
                                        mre.Set();
                                    }
                                }
                                else
                                {
                                    retDevInfo = result.DeviceInfoCapability;
                                    mre.Set();
                                }
                            },
                            true);
                        // The wait result is not checked; on timeout retDevInfo is still null, and
                        // that null is what the method returns.
                        mre.Wait(10000);
                    }
                }


                return retDevInfo;
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, $"Unexpected exceptiopn {ex.ToString()}", LogOutput.TypeCritical).Wait();
            }


            return null;
        }

        /// <summary>
        /// Adds one interface per flag and, when a node name is given, every IPv4 address it
        /// resolves to.
        /// </summary>
        private static DiscoverCondition CreateDiscoveryCondition(bool usb, bool network, string searchNodeName = null, bool enableFetchIconData = false)
        {
            DiscoverCondition.Builder cond = DiscoverCondition.CreateBuilder();
            cond.SetEnableFetchDeviceIcon(enableFetchIconData);
            if (usb)
            {
                cond.AddInterface(ConnectionType.CT_USB);
            }
            if (network)
            {
                cond.AddInterface(ConnectionType.CT_Network);
            }

            if (searchNodeName != null)
            {
                try
                {

                    // Resolution failures are swallowed, so the search still runs, just without
                    // any search addresses.
                    var searchaddresses = Dns.GetHostEntry(searchNodeName);
                    foreach (var address in searchaddresses.AddressList)
                    {
                        // IPv6 addresses are skipped; only InterNetwork (IPv4) entries become
                        // search addresses.
                        if (address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            cond.AddSearchAddresses(address.ToString());
                        }
                    }
                }
                catch
                {
                }
            }

            return cond.Build();

        }

        /// <summary>
        /// Returns null for a null device, a null capability, or any exception, which is logged.
        /// Otherwise it builds a one-sided push-scan parameter set from the device's default
        /// settings.
        /// </summary>
        private PushScanSettingInfo CreateDeviceDefaultPushScanSettingInfo(DeviceInfoCapability deviceInfo)
        {
            try
            {

                if (deviceInfo != null)
                {
                    using (ScanProvider provider = new ScanProvider(deviceInfo))
                    {
                        // Result blocks until the capability query finishes.
                        var scanCapability = provider?.GetScanCapability()?.Result;
                        if (scanCapability != null)
                        {
                            var defaultSetting = new DefaultSettingService();

                            ScanParam.Builder sparam;
                            // Devices that report more than one default colour tone get
                            // PST_AppDefault1; all others get PST_ElravoLimited. Both use simplex.
                            if (scanCapability.ColorToneDefaultCount > 1)
                            {
                                sparam = defaultSetting.GetDefaultScanSettings(deviceInfo, new LocalizeService(), scanCapability, PresetSettingType.PST_AppDefault1, ScanMode.Simplex).ToBuilder();
                            }
                            else
                            {
                                sparam = defaultSetting.GetDefaultScanSettings(deviceInfo, new LocalizeService(), scanCapability, PresetSettingType.PST_ElravoLimited, ScanMode.Simplex).ToBuilder();
                            }
                            // The scan parameters and the setting info are both flagged as push
                            // scan before the key settings list is built from them.
                            sparam.SetIsPushScan(true);
                            return PushScanSettingInfo.CreateBuilder().SetIsSetPushScan(true).Build().SetScanKeySettingList(sparam.Build(), scanCapability, deviceInfo);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, $"Unhandled exception {ex.ToString()}", LogOutput.TypeCritical).Wait();

            }
            return null;
        }
    }
}
