/*
 * Stores the registered network devices in the 32-bit view of HKLM under
 * SOFTWARE\BSAppControl\NetworkDeviceList, one subkey per device. Each subkey is named by the
 * device ID, and its IPAddress value holds the address. Loading opens the key read-only and
 * returns an empty list when the key is missing. Saving, adding and removing go through
 * CreateServiceRegistryKey, which creates the key on first use. The write methods catch and log
 * every exception, so callers never see a registry failure, but loading lets exceptions through.
 * The constructor checks write access at once and logs a warning rather than failing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

using Connection = WorkflowCommand.Common.NetworkConnectionInformation;
using AppControl;
using AppControl.Interface;

namespace WorkflowAppControlService.WinDesktop.Impl
{
    internal class ConnectionInfoManager : Interface.IConnectionInfoManager
    {
        #region Private Fields
        private static readonly string ServiceKey = "SOFTWARE\\BSAppControl";
        private static readonly string KeyDeviceList = "NetworkDeviceList";
        private static readonly string ValueIPAddress = "IPAddress";
        private readonly ILogger logger;
        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// This path is only for log messages. RegistryUtils builds the real path separately from
        /// its own copy of the same service key string.
        /// </summary>
        private static string DeviceListKeyPath
        {
            get { return "HKLM\\" + ServiceKey + "\\" + KeyDeviceList; }
        }

        #endregion Private Methods

        #region Public Constructors

        public ConnectionInfoManager()
        {
            logger = DIContainer.GetInstance<ILogger>();
            // The service account must be able to create/modify this key.
            WarnIfDeviceListIsNotWritable();
        }

        /// <summary>
        /// Opening with write access throws when the account lacks it, so the catch is where
        /// missing permissions are reported. A null key only means the key has not been created
        /// yet.
        /// </summary>
        private void WarnIfDeviceListIsNotWritable()
        {
            try
            {
                // Open the existing key without creating it; registrations create it lazily
                // (CreateServiceRegistryKey).
                using (var key = RegistryUtils.OpenServiceRegistryKeyForWrite(KeyDeviceList))
                {
                    if (key == null)
                    {
                        logger.OutputLog(DeviceListKeyPath + " does not exist yet. It will be created on the first device registration.", nameof(WarnIfDeviceListIsNotWritable));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog("WARNING: no write access to " + DeviceListKeyPath + " (" + ex.GetType().Name + ": " + ex.Message + "). Device registrations will not persist and devices will disappear after a service restart. Check that the installer granted LocalService inheritable permissions on HKLM\\" + ServiceKey + ".", nameof(WarnIfDeviceListIsNotWritable));
            }
        }

        #endregion Private Methods

        #region Public Methods

        public List<Connection> LoadConnectionInformation()
        {
            var returns = new List<Connection>();
            using (var key = RegistryUtils.OpenServiceRegistryKey(KeyDeviceList))
            {
                if (key == null)
                {
                    logger.OutputLog("Load device list : registry key not found (" + DeviceListKeyPath + "). No registered device.", nameof(LoadConnectionInformation));
                    return returns;
                }

                // Each subkey name becomes the device ID. A missing or non-string IPAddress value
                // leaves IPAddress null; the device is still added.
                foreach (var subKeyName in key.GetSubKeyNames())
                {
                    using (var subKey = key.OpenSubKey(subKeyName))
                    {
                        var connection = new Connection();
                        connection.ID = subKeyName;
                        connection.IPAddress = subKey.GetValue(ValueIPAddress) as string;
                        returns.Add(connection);
                    }
                }
            }

            logger.OutputLog(string.Format("Load device list : {0} device(s) loaded from {1}.", returns.Count, DeviceListKeyPath), nameof(LoadConnectionInformation));
            return returns;
        }

        /// <summary>
        /// Replaces the stored list as a whole: all existing device subkeys are deleted first, then
        /// one subkey is written per entry. If an exception stops the method part way, the registry
        /// keeps whatever was already deleted or written, and the error is only logged.
        /// </summary>
        public void SaveConnectionInformation(List<Connection> lists)
        {
            try
            {
                using (var key = RegistryUtils.CreateServiceRegistryKey(KeyDeviceList))
                {
                    // Delete all items.
                    foreach (var subKeyName in key.GetSubKeyNames())
                    {
                        // DeleteSubKey throws if a device subkey has child keys of its own, and
                        // that ends the save through the catch below.
                        key.DeleteSubKey(subKeyName);
                    }

                    // Add items again.
                    foreach (var connect in lists)
                    {
                        // CreateSubKey opens the key if it already exists, so when two entries
                        // share an ID, the later entry's address is the one stored.
                        using (var subKey = key.CreateSubKey(connect.ID))
                        {
                            subKey.SetValue(ValueIPAddress, connect.IPAddress);
                        }
                    }
                    logger.OutputLog(string.Format("Save device list succeeded : {0} device(s) to {1}.", lists.Count, DeviceListKeyPath), nameof(SaveConnectionInformation));
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog("Failed to save device list to registry (" + DeviceListKeyPath + "). " +
                    string.Format("Check the registry ACL for the service account (LocalService). Exception: {0}", ex), nameof(SaveConnectionInformation));
            }
        }

        /// <summary>
        /// Adds or replaces one device. A subkey with the same ID is deleted first and then
        /// recreated with the new address, and other entries are left untouched.
        /// </summary>
        public void AddConnectionInformation(Connection addDevice)
        {
            try
            {
                using (var key = RegistryUtils.CreateServiceRegistryKey(KeyDeviceList))
                {
                    // Delete item for the same ID when exist.
                    var subKeyNames = key.GetSubKeyNames();
                    foreach (var subKeyName in subKeyNames)
                    {
                        // The comparison is ordinal and case-sensitive, and only the first match
                        // is deleted.
                        if (subKeyName.Equals(addDevice.ID))
                        {
                            key.DeleteSubKey(subKeyName);
                            break;
                        }
                    }

                    logger.OutputLog("Add Device Key : " + DeviceListKeyPath + "\\" + addDevice.ID, nameof(AddConnectionInformation));
                    using (var subKey = key.CreateSubKey(addDevice.ID))
                    {
                        subKey.SetValue(ValueIPAddress, addDevice.IPAddress);
                    }
                    logger.OutputLog("Add Device Key succeeded : " + addDevice.ID, nameof(AddConnectionInformation));
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog("Failed to write device registration '" + addDevice.ID + "' to registry (" + DeviceListKeyPath + "). " +
                    string.Format("Check the registry ACL for the service account (LocalService). Exception: {0}", ex), nameof(AddConnectionInformation));
            }
        }

        /// <summary>
        /// Deletes the subkey whose name equals the device ID, and deletes or logs nothing when
        /// none matches. Because the open goes through CreateServiceRegistryKey, the list key is
        /// created if it was missing.
        /// </summary>
        public void RemoveConnectionInformation(Connection removeDevice)
        {
            try
            {
                using (var key = RegistryUtils.CreateServiceRegistryKey(KeyDeviceList))
                {
                    var subKeyNames = key.GetSubKeyNames();
                    foreach (var subKeyName in subKeyNames)
                    {
                        if (subKeyName.Equals(removeDevice.ID))
                        {
                            logger.OutputLog("Remove Device Key : " + DeviceListKeyPath + "\\" + subKeyName, nameof(RemoveConnectionInformation));
                            key.DeleteSubKey(subKeyName);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputLog("Failed to remove device registration '" + removeDevice.ID + "' from registry (" + DeviceListKeyPath + "). " +
                    string.Format("Check the registry ACL for the service account (LocalService). Exception: {0}", ex), nameof(RemoveConnectionInformation));
            }
        }
        #endregion Public Methods
    }
}
