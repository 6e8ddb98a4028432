/*
 * Wraps a native device-discovery and wireless-setup library through P/Invoke. Every public
 * operation follows one sequence. It allocates a native record with WS_NewDevice or WS_NewSetting
 * and copies it into a managed struct with PtrToStructure. It then sets fields, writes the struct
 * back with StructureToPtr, calls the native routine, and frees the record with the matching
 * delete call. Discovery reports only a count; each found device is then read back by index into a
 * DeviceInfo. The managed struct layouts are copied field by field in declared order, so they must
 * match the native definitions in order and size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using MainInst.Common;

namespace MainInst.SearchDeviceLibrary
{
    class SearchNetworkDevice
    {
        /// <summary>
        /// Bit flags OR-ed into WS_Setting.WifiMethod; panel plus WPS gives 0x03, and all three
        /// give 0x07.
        /// </summary>
        public enum WS_WiFiMethod : int
        {
            WS_WiFiMethod_None   = 0x00,
            WS_WiFiMethod_PANEL	  = 0x01,
		    WS_WiFiMethod_WPS	  = 0x02,
		    WS_WiFiMethod_AOSS	  = 0x04,
        }

        /// <summary>
        /// Each string is marshaled inline as a fixed 50-character buffer, so a longer value is cut
        /// to 49 characters plus the terminator when written. CharSet.Auto makes these wide
        /// characters on current Windows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct WS_Device
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string ModelName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string NodeName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string HostName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string IPAddress;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string MacAddress;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string UUID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string NetCardType;
            /// <summary>
            /// Native list link; the read-modify-write cycle below carries it back unchanged.
            /// </summary>
            public IntPtr pNext; //LP_WS_Device
        }

        /// <summary>
        /// Settings record for the setup wizard. The bool is marshaled with the default
        /// struct-field rule as a 4-byte Win32 BOOL.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct WS_Setting
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string ModelName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string LanguageName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string ProductID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string VendorID;
            public WS_WiFiMethod WifiMethod;
            public bool bShowSelectMachine;
        }

        /// <summary>
        /// Written into WS_Device.NetCardType to choose wired or wireless discovery; every search
        /// method picks one from its isWlan argument.
        /// </summary>
        const string lanString   = "Ethernet";
        const string wlanString  = "WifiEmbedded";

        /// <summary>
        /// Structure allocation
        /// </summary>
        /// <returns> No zero : Successful connection. | zero :  failed connection </returns>
        [DllImport("WSWizards.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr WS_NewDevice();

        /// <summary>
        /// Delete memory
        /// </summary>
        /// <returns> void </returns>
        [DllImport("WSWizards.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern void WS_DeleteAllDevice(IntPtr intPtr);

        /// <summary>
        /// Search Network Device
        /// </summary>
        /// <param name="intPtr"></param>
        /// <returns> Number of devices linked </returns>
        [DllImport("WSWizards.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern int WS_DiscoveryDevice(IntPtr intPtr);

        /// <summary>
        /// Architecture search network device structure array 
        /// </summary>
        /// <param name="intPtr"></param>
        /// <param name="outPtr"></param>
        /// <param name="nCount"> number of devices </param>
        /// <returns>True/False</returns>
        [DllImport("WSWizards.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool WS_SetDeviceListToArray(IntPtr intPtr, IntPtr outPtr, int nCount);

        /// <summary>
        /// Get the corresponding device structure from the device list index 
        /// </summary>
        /// <param name="intPtr"></param>
        /// <param name="outPtr"></param>
        /// <param name="index"> index coiunt</param>
        /// <returns>True/False</returns>
        [DllImport("WSWizards.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool WS_GetDeviceInfoByIndex(IntPtr intPtr, IntPtr outPtr, int index);

        /// <summary>
        /// Start Set up Wizard
        /// </summary>
        /// <param name="pParentWnd"></param>
        /// <param name="ws_Setting"></param>
        /// <returns>True/False</returns>
        [DllImport("WSWizards.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool WS_ShowWirelessSetupWizard(IntPtr pParentWnd, IntPtr ws_Setting);

        /// <summary>
        /// Structure allocation
        /// </summary>
        /// <returns> No zero : Successful connection. | zero :  failed connection </returns>
        [DllImport("WSWizards.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr WS_NewSetting();


        /// <summary>
        /// Delete memory
        /// </summary>
        /// <returns> void </returns>
        [DllImport("WSWizards.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern void WS_DeleteSetting(IntPtr intPtr);

        /// <summary>
        /// To detect if there is a network device 
        /// </summary>
        /// <param name="modelInfo"></param>
        /// <param name="isWlan"></param>
        /// <returns></returns>
        public static bool IsDetectedNetDevice(ModelInfoClass.ModelInfo modelInfo, bool isWlan)
        {
            // Runs discovery on a fresh record that carries only the model name and card type, and
            // reports detection when the native count is positive. The record is freed before the
            // count is tested, so no device details leave this method.
            bool bDetected = false;
            IntPtr hPoint = SearchNetworkDevice.WS_NewDevice();
            int nCount = 0;

            WS_Device device = (WS_Device)Marshal.PtrToStructure(hPoint, typeof(WS_Device));
            device.ModelName = modelInfo.modelName;
            if (isWlan)
            {
                device.NetCardType = wlanString;
            }
            else
            {
                device.NetCardType = lanString;
            }
            // PtrToStructure returned a managed copy, so the edits reach native memory only
            // through this write-back.
            Marshal.StructureToPtr(device, hPoint, true);

            nCount = WS_DiscoveryDevice(hPoint);

            WS_DeleteAllDevice(hPoint);

            if (nCount > 0)
            {
                bDetected = true;
            }
            return bDetected;
        }

        /// <summary>
        /// Packs the array into one contiguous unmanaged block of Length × SizeOf(WS_Device) bytes,
        /// with element i at offset i × size. For example, 3 devices of size S take 3S bytes. Null
        /// or empty input returns IntPtr.Zero. The block comes from AllocHGlobal, so whoever
        /// receives it releases it with Marshal.FreeHGlobal.
        /// </summary>
        private static IntPtr PointArrayToIntPtr(WS_Device[] wsDevices)
        {
            if (wsDevices == null || wsDevices.Length <= 0)
            {
                return IntPtr.Zero;
            }

            int iSizePerDevice = Marshal.SizeOf(typeof(WS_Device));

            IntPtr out_ptr = Marshal.AllocHGlobal(iSizePerDevice * wsDevices.Length);

            IntPtr ptr_v = out_ptr;

            for (int i = 0; i < wsDevices.Length; i++)
            {
                // fDeleteOld is false because the freshly allocated block holds no earlier
                // structure to clean up.
                Marshal.StructureToPtr(wsDevices[i], ptr_v, false);
                ptr_v += iSizePerDevice;
            }

            return out_ptr;
        }

        /// <summary>
        /// Reuses one scratch native record as the output buffer for indices 0..nCount-1. Each
        /// result is copied into a new DeviceInfo before the next call overwrites the buffer. A
        /// count of zero or less adds nothing, and the method returns true in every case.
        /// </summary>
        private static bool GetDeviceInfoByIndex(int nCount, IntPtr inPtr, ref List<DeviceInfo> connectedDeviceList)
        {
            if (nCount > 0)
            {
                IntPtr hPoint = SearchNetworkDevice.WS_NewDevice();
                for (int i = 0; i < nCount; i++)
                {
                    WS_GetDeviceInfoByIndex(inPtr, hPoint, i);

                    WS_Device device = (WS_Device)Marshal.PtrToStructure(hPoint, typeof(WS_Device));

                    DeviceInfo info = new DeviceInfo();
                    info.ModelName = device.ModelName;
                    info.IPAddress = device.IPAddress;
                    info.MacAddress = device.MacAddress;
                    info.NodeName = device.NodeName;
                    info.HostName = device.HostName;
                    info.UUID = device.UUID;
                    connectedDeviceList.Add(info);

                    string strLog = string.Format("#################ModelName = {0}, IPAddress = {1}, UUID = {2}, MacAddress = {3}, HostName = {4}##############", info.ModelName, info.IPAddress, info.UUID, info.MacAddress, info.HostName);
                    Debug.Write(strLog);
                }

                // The scratch record is released only after the last index has been copied out.
                WS_DeleteAllDevice(hPoint);
            }

            return true;
        }

        /// <summary>
        /// Same sequence as IsDetectedNetDevice, but an optional IP address narrows the search.
        /// When IPAddess is null or empty, the field keeps whatever the native allocation held.
        /// Results are read from the record passed to discovery, so it is freed only after
        /// GetDeviceInfoByIndex has copied everything.
        /// </summary>
        public static List<DeviceInfo> GetConnectedNetDevice(ModelInfoClass.ModelInfo modelInfo, string IPAddess, bool isWlan)
        {
            Debug.WriteLine("%%%%%%%%%%%%%%SearchNetworkDevice GetConnectedNetDevice%%%%%%%%%%%%%%%%%%%");
            List<DeviceInfo> connectedDeviceList = new List<DeviceInfo>();

            IntPtr pwsDevice = WS_NewDevice();
            WS_Device device = (WS_Device)Marshal.PtrToStructure(pwsDevice, typeof(WS_Device));

            device.ModelName = modelInfo.modelName;
            if (!string.IsNullOrEmpty(IPAddess))
            {
                device.IPAddress = IPAddess;
            }

            if (isWlan)
            {
                device.NetCardType = wlanString;
            }
            else
            {
                device.NetCardType = lanString;
            }

            Marshal.StructureToPtr(device, pwsDevice, true);

            Debug.WriteLine("**************Begin Discovery Device**********************");
            int nCount = WS_DiscoveryDevice(pwsDevice);
            Debug.WriteLine("**************Get Device Info by index count ={0}**********************", nCount);
            GetDeviceInfoByIndex(nCount, pwsDevice, ref connectedDeviceList);

            WS_DeleteAllDevice(pwsDevice);
            Debug.WriteLine("--------Get Connected Deice successful---------------");
            return connectedDeviceList;
        }

        /// <summary>
        /// Match only the specified IP device, and modelnanme s, response time time description IP does not exist
        /// </summary>
        /// <param name="modelInfo"></param>
        /// <param name="IPAddess"></param>
        /// <param name="isWlan"></param>
        /// <returns>equipment list</returns>
        public static List<DeviceInfo> SearchSpecifiedIPDevice(ModelInfoClass.ModelInfo modelInfo, string IPAddess, bool isWlan)
        {
            // Same flow as GetConnectedNetDevice, except the IP address is written
            // unconditionally, with no empty check.
            List<DeviceInfo> connectedDeviceList = new List<DeviceInfo>();

            IntPtr pwsDevice = WS_NewDevice();
            WS_Device device = (WS_Device)Marshal.PtrToStructure(pwsDevice, typeof(WS_Device));

            device.ModelName = modelInfo.modelName;
            device.IPAddress = IPAddess;
            if (isWlan)
            {
                device.NetCardType = wlanString;
            }
            else
            {
                device.NetCardType = lanString;
            }

            Marshal.StructureToPtr(device, pwsDevice, true);

            int nCount = WS_DiscoveryDevice(pwsDevice);
            GetDeviceInfoByIndex(nCount, pwsDevice, ref connectedDeviceList);

            WS_DeleteAllDevice(pwsDevice);

            return connectedDeviceList;
        }

        public static bool ShowWirelessSetupWizard(ModelInfoClass.ModelInfo modelInfo,
                                                     string langName)
        {
            // No owner window is supplied; the parent handle is zero.
            IntPtr pParentWnd = (IntPtr) 0x00;
            
            IntPtr s_Setting = WS_NewSetting();

            WS_WiFiMethod panelMethod = WS_WiFiMethod.WS_WiFiMethod_None;
            WS_WiFiMethod aoossMethod = WS_WiFiMethod.WS_WiFiMethod_None;
            WS_WiFiMethod wpsMethod   = WS_WiFiMethod.WS_WiFiMethod_None;
            
            // Convert.ToBoolean(int) is true for any nonzero value, so an enablePanel of 2 still
            // turns the panel method on.
            if (Convert.ToBoolean(modelInfo.enablePanel))
            {
                panelMethod = WS_WiFiMethod.WS_WiFiMethod_PANEL;
            }

            if (Convert.ToBoolean(modelInfo.enableAOSS))
            {
                aoossMethod = WS_WiFiMethod.WS_WiFiMethod_AOSS;
            }

            if (Convert.ToBoolean(modelInfo.enableWPS))
            {
                wpsMethod = WS_WiFiMethod.WS_WiFiMethod_WPS;
            }

            WS_Setting ws_Setting = (WS_Setting)Marshal.PtrToStructure(s_Setting, typeof(WS_Setting));
            ws_Setting.ModelName = modelInfo.modelName;
            ws_Setting.LanguageName = langName;
            ws_Setting.ProductID = modelInfo.productId;
            ws_Setting.VendorID = modelInfo.vendorId;
            // Combines the chosen methods. Panel and AOSS alone give 0x05; no enabled flags give
            // WS_WiFiMethod_None (0x00).
            ws_Setting.WifiMethod = panelMethod | aoossMethod | wpsMethod;
            ws_Setting.bShowSelectMachine = false;
            Marshal.StructureToPtr(ws_Setting, s_Setting, true);

            // The method returns true whatever the wizard reports. The settings record is freed
            // only after the wizard call returns.
            WS_ShowWirelessSetupWizard(pParentWnd, s_Setting);

            WS_DeleteSetting(s_Setting);

            return true;
        }
    }
}
