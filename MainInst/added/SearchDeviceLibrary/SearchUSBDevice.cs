// Finds the chosen model on USB by its vendor and product ID (Windows Plug and Play through WMI), written from its caller (SearchDevice).
using System.Collections.Generic;
using System.Management;
using MainInst.Common;

namespace MainInst.SearchDeviceLibrary.USB
{
    class SearchUSBDevice
    {
        public static bool IsDetectedUSBDevice(ModelInfoClass.ModelInfo modelInfo)
        {
            return GetConnectedUSBDevice(modelInfo).Count > 0;
        }

        /// <summary>
        /// One entry per present device whose ID starts with USB\VID_vvvv&amp;PID_pppp.
        /// </summary>
        public static List<DeviceInfo> GetConnectedUSBDevice(ModelInfoClass.ModelInfo modelInfo)
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();
            string query = string.Format("SELECT DeviceID FROM Win32_PnPEntity WHERE DeviceID LIKE 'USB\\\\VID_{0}&PID_{1}%'",
                                         modelInfo.vendorId, modelInfo.productId);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
            {
                foreach (ManagementBaseObject device in searcher.Get())
                {
                    devices.Add(new DeviceInfo
                    {
                        ModelName = modelInfo.modelName,
                        NodeName = (string)device["DeviceID"],
                        VID = modelInfo.vendorId,
                        PID = modelInfo.productId,
                    });
                }
            }
            return devices;
        }
    }
}
