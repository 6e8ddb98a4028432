/*
 * Keeps a list of registered USB devices in the 32-bit view of HKLM under the service key, one
 * subkey per device ID holding VendorID, ProductID and SerialNumber values. The constructor only
 * probes whether the list key can be opened for writing, and logs a warning if it cannot. Add and
 * remove edit a single subkey, save replaces the whole set, and load rebuilds device objects from
 * the subkeys. The write paths go through GetServiceRegistryKey, which creates missing keys;
 * loading and the probe open without creating, so a missing key comes back as null. Each public
 * method catches and logs the exceptions from its registry work rather than passing them on.
 */
using AppControl;
using AppControl.Interface;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using USBAppControlService.Interface;
using WorkflowCommand.Common;

namespace USBAppControlService.WinDesktop.Impl
{
    class USBConnectionInfoManager : IUSBConnectionInfoManager
    {
        /// <summary>
        /// Path relative to HKLM; the device list key sits directly beneath it.
        /// </summary>
        private static readonly string ServiceKey = "SOFTWARE\\BSAppControl";
        private static readonly string KeyDeviceList = "USBDeviceList";
        private static readonly string ValueVendorID = "VendorID";
        private static readonly string ValueProductID = "ProductID";
        private static readonly string ValueSerialNumber = "SerialNumber";


        /// <summary>
        /// Used only to build log messages, so the "HKLM\" prefix is text only and does not reflect
        /// the 32-bit view that is actually opened.
        /// </summary>
        private static string DeviceListKeyPath
        {
            get
            {
                return "HKLM\\" + ServiceKey + "\\" + KeyDeviceList;
            }
        }

        private readonly ILogger logger;

        public USBConnectionInfoManager()
        {
            logger = DIContainer.GetInstance<ILogger>();
            // Must run after the logger is assigned, because the probe logs through it.
            WarnIfDeviceListIsNotWritable();
        }


        /// <summary>
        /// Opens the list key for write without creating it, so a missing key is only reported and
        /// is left for the first registration to create.
        /// </summary>
        private void WarnIfDeviceListIsNotWritable()
        {
            try
            {
                using (RegistryKey rootKey = OpenServiceRegistryKeyForWrite(KeyDeviceList))
                {
                    if (rootKey == null)
                    {
                        logger.OutputLog(DeviceListKeyPath + " does not exist yet. It will be created on the first device registration.", "WarnIfDeviceListIsNotWritable");
                    }
                }
            }
            catch (Exception ex)
            {
                // OpenSubKey with write access throws when the account lacks write rights; the
                // failure is logged and not rethrown, so construction still succeeds.
                logger.OutputLog("WARNING: no write access to " + DeviceListKeyPath + " (" + ex.GetType().Name + ": " + ex.Message
                    + "). Device registrations will not persist and devices will disappear after a service restart."
                    + " Check that the installer granted LocalService inheritable permissions on HKLM\\" + ServiceKey + ".", "WarnIfDeviceListIsNotWritable");
            }
        }

        public void AddConnectionInformation(USBConnectionInformation addDevice)
        {
            try
            {
                // CreateSubKey opens with write access and creates the service key and list key if
                // they are missing, so a null check is not needed here.
                using (RegistryKey rootKey = GetServiceRegistryKey(KeyDeviceList))
                {
                    var subKeyNames = rootKey.GetSubKeyNames();

                    foreach (var subKeyName in subKeyNames)
                    {
                        if (subKeyName.Equals(addDevice.ID))
                        {
                            // Deleting first drops any values beyond the three written below, so
                            // the entry ends up holding exactly the current VendorID, ProductID
                            // and SerialNumber.
                            rootKey.DeleteSubKey(subKeyName);   // re-register the same device with the current settings
                            break;
                        }
                    }

                    logger.OutputLog("Add Device Key : " + DeviceListKeyPath + "\\" + addDevice.ID, "AddConnectionInformation");
                    using (RegistryKey deviceKey = rootKey.CreateSubKey(addDevice.ID))
                    {
                        // Passing int values stores them as DWORDs, which come back as int and so
                        // pass the type check in LoadConnectionInformation.
                        deviceKey.SetValue(ValueVendorID, addDevice.VendorID);
                        deviceKey.SetValue(ValueProductID, addDevice.ProductID);
                        deviceKey.SetValue(ValueSerialNumber, addDevice.SerialNumber);
                    }
                    logger.OutputLog("Add Device Key succeeded : " + addDevice.ID, "AddConnectionInformation");
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog("Failed to write device registration '" + addDevice.ID + "' to registry (" + DeviceListKeyPath + "). "
                    + string.Format("Check the registry ACL for the service account (LocalService). Exception: {0}", ex), "AddConnectionInformation");
            }
        }

        public List<USBConnectionInformation> LoadConnectionInformation()
        {
            var lists = new List<USBConnectionInformation>();

            try
            {
                // Read-only open; on a fresh machine the key may not exist yet, which the null
                // check treats as an empty list rather than an error.
                using (RegistryKey rootKey = OpenServiceRegistryKey(KeyDeviceList))
                {
                    if (rootKey == null)
                    {
                        logger.OutputLog("Load device list : registry key not found (" + DeviceListKeyPath + "). No registered device.", "LoadConnectionInformation");
                        return lists;
                    }

                    var subKeyNames = rootKey.GetSubKeyNames();
                    foreach (var subKeyName in subKeyNames)
                    {
                        try
                        {
                            using (RegistryKey deviceKey = rootKey.OpenSubKey(subKeyName))
                            {
                                // deviceKey can be null if the subkey disappears between
                                // enumeration and open; the null-conditional then yields null
                                // values and the entry is skipped below.
                                var vendorID = deviceKey?.GetValue(ValueVendorID);
                                var productID = deviceKey?.GetValue(ValueProductID);
                                // Only DWORD values pass; for example, a VendorID stored as the
                                // string "1234" makes GetValue return a string, so the whole entry
                                // is logged and skipped.
                                if (!(vendorID is int) || !(productID is int))
                                {
                                    logger.OutputLog("Load device list : invalid entry skipped (" + DeviceListKeyPath + "\\" + subKeyName + ").", "LoadConnectionInformation");
                                    continue;
                                }
                                // The subkey name becomes the ID. SerialNumber is null when the
                                // value is missing or is not a string.
                                lists.Add(new USBConnectionInformation()
                                {
                                    ID = subKeyName,
                                    VendorID = (int)vendorID,
                                    ProductID = (int)productID,
                                    SerialNumber = deviceKey.GetValue(ValueSerialNumber) as string
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            // A per-entry catch, so one unreadable subkey is logged and the
                            // remaining entries are still loaded.
                            logger.OutputLog("Load device list : failed to read entry (" + DeviceListKeyPath + "\\" + subKeyName + "). " + ex.ToString(), "LoadConnectionInformation");
                        }
                    }
                }
                logger.OutputLog(string.Format("Load device list : {0} device(s) loaded from {1}.", lists.Count, DeviceListKeyPath), "LoadConnectionInformation");
            }
            catch (Exception ex)
            {
                // Reached when enumeration itself fails; the entries read up to that point are
                // still returned.
                logger.OutputLog("Load device list : failed to enumerate " + DeviceListKeyPath + ". " + ex.ToString(), "LoadConnectionInformation");
            }

            return lists;
        }

        /// <summary>
        /// Does nothing when no subkey matches the ID, but the list key is still created if it was
        /// missing, because GetServiceRegistryKey creates it.
        /// </summary>
        public void RemoveConnectionInformation(USBConnectionInformation removeDevice)
        {
            try
            {
                using (RegistryKey rootKey = GetServiceRegistryKey(KeyDeviceList))
                {
                    var subKeyNames = rootKey.GetSubKeyNames();

                    foreach (var subKeyName in subKeyNames)
                    {
                        if (subKeyName.Equals(removeDevice.ID))
                        {
                            logger.OutputLog("Remove Device Key : " + DeviceListKeyPath + "\\" + subKeyName, "RemoveConnectionInformation");
                            rootKey.DeleteSubKey(subKeyName);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog("Failed to remove device registration '" + removeDevice.ID + "' from registry (" + DeviceListKeyPath + "). "
                    + string.Format("Check the registry ACL for the service account (LocalService). Exception: {0}", ex), "RemoveConnectionInformation");
            }
        }

        /// <summary>
        /// Replaces the stored set: every existing subkey is deleted, then one is written per list
        /// item. If an exception occurs partway, the catch logs it and the subkeys written so far
        /// remain. For duplicate IDs, CreateSubKey reopens the existing key, so the last item's
        /// values win.
        /// </summary>
        public void SaveConnectionInformation(List<USBConnectionInformation> lists)
        {
            try
            {
                using (RegistryKey rootKey = GetServiceRegistryKey(KeyDeviceList))
                {
                    var subKeyNames = rootKey.GetSubKeyNames();
                    foreach (var subKeyName in subKeyNames)
                    {
                        logger.OutputLog("Delete Device Key : " + subKeyName, "SaveConnectionInformation");
                        rootKey.DeleteSubKey(subKeyName);

                    }
                    // An empty list leaves the list key present with no subkeys.
                    foreach (var list in lists)
                    {
                        logger.OutputLog("Save Device Key : " + list.ID, "SaveConnectionInformation");
                        using (RegistryKey deviceKey = rootKey.CreateSubKey(list.ID))
                        {
                            deviceKey.SetValue(ValueVendorID, list.VendorID);
                            deviceKey.SetValue(ValueProductID, list.ProductID);
                            deviceKey.SetValue(ValueSerialNumber, list.SerialNumber);
                        }
                    }
                    logger.OutputLog(string.Format("Save device list succeeded : {0} device(s) to {1}.", lists.Count, DeviceListKeyPath), "SaveConnectionInformation");
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog("Failed to save device list to registry (" + DeviceListKeyPath + "). "
                    + string.Format("Check the registry ACL for the service account (LocalService). Exception: {0}", ex), "SaveConnectionInformation");
            }
        }

        /// <summary>
        /// On 64-bit Windows this reads the 32-bit registry view, so the path resolves to the same
        /// location a 32-bit process would see.
        /// </summary>
        private static RegistryKey OpenLocalMachine32()
        {
            return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
        }

        // Creates the key if it does not exist yet.
        private static RegistryKey GetServiceRegistryKey(string keyName)
        {
            string subKeyName = ServiceKey + "\\" + keyName;
            using (RegistryKey localMachine32 = OpenLocalMachine32())
            {
                // The returned subkey holds its own handle, so disposing the base key here does
                // not invalidate it; the caller disposes it.
                return localMachine32.CreateSubKey(subKeyName);
            }
        }

        // Opens with write access without creating it: returns null if the key does not exist yet.
        private static RegistryKey OpenServiceRegistryKeyForWrite(string keyName)
        {
            string subKeyName = ServiceKey + "\\" + keyName;
            using (RegistryKey localMachine32 = OpenLocalMachine32())
            {
                // The second argument requests write access; the call throws when that access is
                // denied instead of returning null.
                return localMachine32.OpenSubKey(subKeyName, true);
            }
        }

        // Read-only open: returns null if the key does not exist.
        private static RegistryKey OpenServiceRegistryKey(string keyName)
        {
            string subKeyName = ServiceKey + "\\" + keyName;
            using (RegistryKey localMachine32 = OpenLocalMachine32())
            {
                return localMachine32.OpenSubKey(subKeyName);
            }
        }
    }
}
