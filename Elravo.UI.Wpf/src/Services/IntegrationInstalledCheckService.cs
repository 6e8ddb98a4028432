/*
 * Checks the local machine registry for scanner integration registrations. Each subkey under a
 * vendor key is named after a model and holds a SerialNO string value. CheckIntegrationInstalled
 * reports whether any subkey carries the given serial number. GetConnectionInformation returns
 * that subkey's name with its instance ID and, for network use, its IP address. In a 64-bit
 * process the Wow6432Node path is opened, which is where the 32-bit registry view stores its keys.
 */
using Microsoft.Win32;
using Elravo.UI.Core.Services;
using System;
namespace Elravo.UI.Wpf.Services
{
    public class IntegrationInstalledCheckService : IIntegrationInstalledCheckService
    {
        private const string brMfInfoRegistryKey32 = @"SOFTWARE\BRARORIA\ZX_Scan\Models";
        private const string brMfInfoRegistryKey64 = @"SOFTWARE\Wow6432Node\BRARORIA\ZX_Scan\Models";
        private const string serialNoKeyName = "SerialNO";

        /// <summary>
        ///  インテグレーション情報が存在するか判定する
        /// </summary>
        /// <param name="serialNumber">シリアル番号</param>
        /// <returns>存在した場合はtrueを、していない場合はfalseを返す</returns>
        public bool CheckIntegrationInstalled(string serialNumber)
        {
            // Opens each model subkey in turn and compares its SerialNO using an exact,
            // case-sensitive string match; the first match wins.
            foreach (var subKeyName in GetBrMfInfoSubKeyNames())
            {
                var szNo = GetSerialNOValue(subKeyName);
                // A null serialNumber matches a subkey with no SerialNO value, since both sides
                // are null.
                if (serialNumber == szNo)
                {
                    return true;
                }
            }

            return false;
        }

        private static string[] GetBrMfInfoSubKeyNames()
        {
            string brMfInfoRegistryKey = Environment.Is64BitProcess
                ? brMfInfoRegistryKey64 : brMfInfoRegistryKey32;

            using (var localMachine = Registry.LocalMachine)
            {
                // An absent vendor key yields an empty array, so callers see no registrations
                // rather than an error.
                var result = new string[] { };
                var root = localMachine.OpenSubKey(brMfInfoRegistryKey);
                if (root != null)
                {
                    result = root.GetSubKeyNames();
                    root.Close();
                }
                return result;
            }
        }

        private static string GetSerialNOValue(string modelName)
        {
            string result = null;
            string key = Environment.Is64BitProcess
                ? brMfInfoRegistryKey64 : brMfInfoRegistryKey32;

            using (var localMachine = Registry.LocalMachine)
            {
                var device = localMachine.OpenSubKey(key + @"\" + modelName);
                if (device != null)
                {
                    // The value must be a string if present; a missing value leaves the result
                    // null.
                    result = (string)device.GetValue(serialNoKeyName);
                    device.Close();
                }

                return result;
            }
        }
            /// <summary>
        /// The model name (the registration's key name), device instance ID and IP address of the scanner integration
        /// registered for the serial number; all null when none is. viaNetwork picks whether the address is asked for.
        /// </summary>
        public (string deviceModelName, string dev_Instanceld, string ipAddress) GetConnectionInformation(string serialNumber, bool viaNetwork)
        {
            foreach (var subKeyName in GetBrMfInfoSubKeyNames())
            {
                // Re-reads SerialNO for each subkey, so a match opens the same subkey twice.
                if (serialNumber != GetSerialNOValue(subKeyName))
                {
                    continue;
                }
                string key = (Environment.Is64BitProcess ? brMfInfoRegistryKey64 : brMfInfoRegistryKey32) + @"\" + subKeyName;
                using (var device = Registry.LocalMachine.OpenSubKey(key))
                {
                    // The as cast yields null for a missing or non-string value, and device?.
                    // covers a subkey removed since its name was listed.
                    var instanceId = device?.GetValue("Dev_InstanceId") as string;
                    // The address is read only when viaNetwork is true; otherwise it is null even
                    // if stored.
                    var ipAddress = viaNetwork ? device?.GetValue("IPAddress") as string : null;
                    return (subKeyName, instanceId, ipAddress);
                }
            }
            return (null, null, null);
        }
}
}
