/*
 * Installs and removes a model's USB driver INF. Command templates come from MainInst.ini beside
 * the executable; they are filled with tool paths, vendor and product IDs or the model name, then
 * run through a hidden cmd.exe. Every lookup goes through GetCommandInfoFromIni, which refills one
 * shared static dictionary on each call. DeleteInfFile first reads the registry records of
 * installed USB and network devices, and only then scans the Windows inf folder for OEM INF files
 * that name the device's hardware ID. ScanForHardwareChange makes Plug and Play rescan the device
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace MainInst.Common
{
    /// <summary>
    /// All members are static and share the INI reader and section dictionary declared below.
    /// </summary>
    class InstallUsbInf
    {
        /// <summary>
        /// Finds a device node by instance ID; passing null for the ID, as ScanForHardwareChange
        /// does, locates the root of the device tree.
        /// </summary>
        [DllImport("CfgMgr32.dll", SetLastError = true)]
        public static extern int CM_Locate_DevNode(ref Int32 pdnDevInst, string pDeviceID, int ulFlags);

        /// <summary>
        /// Asks Plug and Play to re-enumerate the devices below the given node; both CfgMgr32 calls
        /// return a CONFIGRET code checked against CR_SUCCESS.
        /// </summary>
        [DllImport("CfgMgr32.dll", SetLastError = true)]
        public static extern int CM_Reenumerate_DevNode(Int32 dnDevInst, int ulFlags);

        public const int CR_SUCCESS = 0x00000000;//操作成功

        /// <summary>
        /// Zero flags ask the two CfgMgr32 calls for their default behaviour.
        /// </summary>
        public const int CM_REENUMERATE_NORMAL = 0x00000000;

        public const int CM_LOCATE_DEVNODE_NORMAL = 0x00000000;

        /// <summary>
        /// Flags for SetupUninstallOEMInf; SUOI_FORCEDELETE removes the INF even while a device
        /// still uses it.
        /// </summary>
        private enum SetupUOInfFlags : uint
        {
            NONE = 0x00000000,
            SUOI_FORCEDELETE = 0x0001
        }
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupUninstallOEMInf(string InfFileName, SetupUOInfFlags Flags, IntPtr Reserved);

        /// <summary>
        /// Writes the Windows directory into the buffer and returns its length, or 0 on failure; a
        /// result larger than uSize means the buffer was too small.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetWindowsDirectory(StringBuilder lpBuffer, uint uSize);

        /// <summary>
        /// Resolved against the executable's own folder, not the current working directory, so the
        /// INI file must sit next to the assembly.
        /// </summary>
        private static IniFile mainIniFile = new IniFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "MainInst.ini"));
        /// <summary>
        /// Replaced on every GetCommandInfoFromIni call, so it only ever holds the most recently
        /// read section.
        /// </summary>
        private static Dictionary<string, string> mainDic = new Dictionary<string, string>();

        /// <summary>
        /// Re-reads the whole section on each call and returns one value; a key missing from the
        /// returned dictionary makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static string GetCommandInfoFromIni(string strSection, string strKey)
        {
            mainDic = mainIniFile.EnumKeyValues(strSection);
            return mainDic[strKey];
        }

        /// <summary>
        /// Feeds the command to a hidden cmd.exe through standard input and returns everything the
        /// shell wrote to standard output.
        /// </summary>
        private static string ExecuteCommandUsingCmd(string strPath, string strCommand)
        {
            Process pProcess = new Process();
            pProcess.StartInfo.FileName = "cmd.exe";
            pProcess.StartInfo.UseShellExecute = false;
            pProcess.StartInfo.RedirectStandardInput = true;
            pProcess.StartInfo.RedirectStandardOutput = true;
            pProcess.StartInfo.RedirectStandardError = true;
            pProcess.StartInfo.CreateNoWindow = true;
            pProcess.Start();
            // 向CMD窗口发送输入信息

            pProcess.StandardInput.WriteLine(strCommand);
            pProcess.StandardInput.AutoFlush = true;
            // Without exit the shell would keep waiting for input and ReadToEnd below would never
            // return.
            pProcess.StandardInput.WriteLine("exit");
            //获取cmd窗口的输出信息    
            string output = pProcess.StandardOutput.ReadToEnd();

            // Output is read to the end before waiting, so the child cannot stall on a full output
            // pipe.
            pProcess.WaitForExit();//等待程序执行完退出进程
            pProcess.Close();
            Debug.WriteLine(output);
            return output;
        }

        /// <summary>
        /// Starts pnputil from the Windows folder and returns its standard output.
        /// </summary>
        private static string ExecuteCommandUsingLocalTool(int nSysBit, string strPath, string strCommand)
        {
            Process pProcess = new Process();
            string strTemp = System.Environment.GetEnvironmentVariable("SystemRoot");

            string strPNPUtilPath = string.Empty;
            // Sysnative lets a 32-bit process reach the 64-bit System32, which file-system
            // redirection would otherwise send to SysWOW64; every other bit value uses System32
            // directly.
            if (nSysBit == 64)
            {
                strPNPUtilPath = Path.Combine(strTemp, "Sysnative\\pnputil.exe");
            }
            else
            {
                strPNPUtilPath = Path.Combine(strTemp, "System32\\pnputil.exe");
            }

            pProcess.StartInfo.FileName = strPNPUtilPath;
            pProcess.StartInfo.Arguments = "-i -a \"D:\\Code\\ADSDriver\\MainInst\\MainInst\\Exec\\Driver\\brims16a.inf\"";
            pProcess.StartInfo.UseShellExecute = false;
            pProcess.StartInfo.RedirectStandardInput = true;
            pProcess.StartInfo.RedirectStandardOutput = true;
            pProcess.StartInfo.RedirectStandardError = true;
            pProcess.StartInfo.CreateNoWindow = true;
            pProcess.Start();
            pProcess.StandardInput.AutoFlush = true;
            pProcess.StandardInput.WriteLine("exit");
            //获取cmd窗口的输出信息    
            string output = pProcess.StandardOutput.ReadToEnd();

            pProcess.WaitForExit();//等待程序执行完退出进程
            pProcess.Close();
            Console.WriteLine(output);
            return output;
        }



        /// <summary>
        /// Runs the section's DetectCommandLine unformatted and reports whether the output contains
        /// the hardware ID; for vendorId ABCD and productId 0123 it searches, case-sensitively, for
        /// USB\VID_ABCD&amp;PID_0123.
        /// </summary>
        private static bool IsInstalledUsbInfo(string strSection, ModelInfoClass.ModelInfo modelInfo)
        {
            string strFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), GetCommandInfoFromIni(strSection, "FilePath"));
            string strCommandLine = GetCommandInfoFromIni(strSection, "DetectCommandLine");
            string strOutput = ExecuteCommandUsingCmd(strFilePath, strCommandLine);
            string strUsbVIDPID = string.Format("USB\\VID_{0}&PID_{1}", modelInfo.vendorId, modelInfo.productId);
            if (strOutput.IndexOf(strUsbVIDPID) != (-1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks the INI section from the XP64 or XP86 key of USBInfo; any bit value other than 64
        /// or 86 leaves the section name empty.
        /// </summary>
        private static void InstallUsbInfForXP(int nSystemBit, ModelInfoClass.ModelInfo modelInfo)
        {
            string strSection = string.Empty;
            switch (nSystemBit)
            {
                case 64:
                    strSection = GetCommandInfoFromIni("USBInfo", "XP64");
                    break;
                case 86:
                    strSection = GetCommandInfoFromIni("USBInfo", "XP86");
                    break;
                default:
                    break;
            }
            string strFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), GetCommandInfoFromIni(strSection, "FilePath"));
            string strCommandLine = GetCommandInfoFromIni(strSection, "CommandLine");
            // The template gets the tool's full path as {0} and {1}, the vendor ID as {2} and the
            // product ID as {3}.
            strCommandLine = string.Format(strCommandLine, strFilePath, strFilePath, modelInfo.vendorId, modelInfo.productId);
            ExecuteCommandUsingCmd(strFilePath, strCommandLine);
        }
        /// <summary>
        /// Follows the XP variant but reads the VISTA64 or VISTA86 key, and the template gets only
        /// the tool path, as {0} and {1}.
        /// </summary>
        private static void InstallUsbInfForVista(int nSystemBit, ModelInfoClass.ModelInfo modelInfo)
        {
            string strSection = string.Empty;
            switch (nSystemBit)
            {
                case 64:
                    strSection = GetCommandInfoFromIni("USBInfo", "VISTA64");
                    break;
                case 86:
                    strSection = GetCommandInfoFromIni("USBInfo", "VISTA86");
                    break;
                default:
                    break;
            }
            string strFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), GetCommandInfoFromIni(strSection, "FilePath"));
            string strCommandLine = GetCommandInfoFromIni(strSection, "CommandLine");
            strCommandLine = string.Format(strCommandLine, strFilePath, strFilePath);
            Debug.WriteLine(strFilePath);
            Debug.WriteLine(strCommandLine);
            ExecuteCommandUsingCmd(strFilePath, strCommandLine);
        }

        public static void InstallUsbInfForAll(ModelInfoClass.ModelInfo modelInfo)
        {
            // Is64BitOperatingSystem yields only 64 or 86, so the switch always chooses the X64 or
            // X86 key of USBInfo.
            int nSystemBit = System.Environment.Is64BitOperatingSystem ? 64 : 86;
            string strSection = string.Empty;
            switch (nSystemBit)
            {
                case 64:
                    strSection = GetCommandInfoFromIni("USBInfo", "X64");
                    break;
                case 86:
                    strSection = GetCommandInfoFromIni("USBInfo", "X86");
                    break;
                default:
                    break;
            }
            string strFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), GetCommandInfoFromIni(strSection, "FilePath"));
            string strCommandLine = GetCommandInfoFromIni(strSection, "CommandLine");
            // Placeholders are the tool's full path as {0} and {1} and the model name as {2}.
            strCommandLine = string.Format(strCommandLine, strFilePath, strFilePath, modelInfo.modelName);

            OperatingSystem os = System.Environment.OSVersion;
            // On Windows NT major version 5 (the XP and Server 2003 family) with a 64-bit OS, the
            // section's XPCommandLine replaces the template, using the same three placeholders.
            if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && nSystemBit == 64)
            {
                strCommandLine = string.Empty;
                string strCommandLineTemp = GetCommandInfoFromIni(strSection, "XPCommandLine");
                Debug.WriteLine(strCommandLineTemp);
                strCommandLine = string.Format(strCommandLineTemp, strFilePath, strFilePath, modelInfo.modelName);
            }
            Debug.WriteLine(strFilePath);
            Debug.WriteLine(strCommandLine);
            ExecuteCommandUsingCmd(strFilePath, strCommandLine);
        }

        /// <summary>
        /// Rescans the whole device tree from its root node and throws if either call fails. After
        /// a successful rescan it blocks the calling thread for 8 seconds, so a caller on the UI
        /// thread freezes for that time.
        /// </summary>
        public static void ScanForHardwareChange()
        {
            int theDevID = 0;
            int ret = CM_Locate_DevNode(ref theDevID, null, CM_LOCATE_DEVNODE_NORMAL);
            if (ret != CR_SUCCESS)
            {
                throw new System.Exception("CM_Locate_DevNode   failed.\n");
            }

            ret = CM_Reenumerate_DevNode(theDevID, CM_REENUMERATE_NORMAL);
            if (ret != CR_SUCCESS)
            {
                throw new System.Exception("CM_Reenumerate_DevNode   failed.\n");
            }
            Thread.Sleep(8000);
        }

        #region 删除INF文件
        /// <summary>
        /// Reads every serial-number subkey under the model's key in the vendor subkey of
        /// HKLM\SOFTWARE and sets flags from its ConnectType value: USB sets bExistUsb, LAN or WLAN
        /// sets bExistLan, and other values are ignored. The flags are only ever set to true, so
        /// the caller must initialise them. The method always returns true.
        /// </summary>
        private static bool IsInstalledDevice(string strModelName, ref bool bExistUsb, ref bool bExistLan)
        {
            Debug.WriteLine("Find device whether installed");
            Microsoft.Win32.RegistryKey regSoftWare = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                Microsoft.Win32.RegistryKey regBrother = regSoftWare.OpenSubKey(@"SOFTWARE\Brother", false);
                string[] strModelNameArr = regBrother.GetSubKeyNames();
                
                foreach (string strName in strModelNameArr)
                {
                    Debug.WriteLine("Foreach every modename");
                    // Exact, case-sensitive match against the model name.
                    if (strName == strModelName)
                    {
                        Microsoft.Win32.RegistryKey regModelName = regBrother.OpenSubKey(strModelName, false);
                        string[] strSerilNOArr = regModelName.GetSubKeyNames();
                        foreach (string strSerilNO in strSerilNOArr)
                        {
                            Microsoft.Win32.RegistryKey regSerilNO = regModelName.OpenSubKey(strSerilNO, false);
                            // Convert.ToString turns a missing value (null) into an empty string,
                            // which falls to the default case.
                            string strConnectType = Convert.ToString(regSerilNO.GetValue("ConnectType"));
                            switch (strConnectType)
                            {
                                case "USB":
                                    Debug.WriteLine("Have install USB device");
                                    bExistUsb = true;
                                    break;
                                case "LAN":
                                case "WLAN":
                                    Debug.WriteLine("Have install LAN device");
                                    bExistLan = true;
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing key throws here and leaves the flags as found so far; the
                // method still returns true.
                Debug.WriteLine("EXCEPTION -- " + ex.ToString());
            }
            regSoftWare.Close();
            return true;
        }

        /// <summary>
        /// True for Windows version 6.1 and later: 6.1 or 10.0 pass, while 6.0 or 5.1 fail.
        /// </summary>
        private static bool IsSupportWIA()
        {
            bool bSupport = false;
            OperatingSystem os = System.Environment.OSVersion;
            Debug.WriteLine("OSVersion = {0}", os.ToString());
            PlatformID id = os.Platform;
            Version ver = os.Version;
            int major = ver.Major;
            int minor = ver.Minor;
            if (major > 6 || (major == 6 && minor >= 1))
            {
                Debug.WriteLine("Support WIA");
                bSupport = true;
            }
            return bSupport;
        }

        /// <summary>
        /// Deletes each OEM INF in the Windows inf folder whose text contains the device's USB
        /// hardware ID, running DelCommandLine once per match with the tool path as {0} and the
        /// INF's full path as {1}. It returns false only when the Windows directory cannot be read;
        /// otherwise it returns true, whatever the commands report.
        /// </summary>
        private static bool UninstallInfByText(ModelInfoClass.ModelInfo modelInfo)
        {
            StringBuilder sbPath = new StringBuilder(256);
            // A failed call stops the method before any file is listed or touched.
            if (GetWindowsDirectory(sbPath, (uint)sbPath.Capacity) == 0) return false;
            string strInfPath = sbPath.ToString() + "\\inf";
            string[] files = Directory.GetFiles(strInfPath, "*.inf");

            int nSystemBit = System.Environment.Is64BitOperatingSystem ? 64 : 86;
            string strSection = string.Empty;
            switch (nSystemBit)
            {
                case 64:
                    strSection = GetCommandInfoFromIni("USBInfo", "X64");
                    break;
                case 86:
                    strSection = GetCommandInfoFromIni("USBInfo", "X86");
                    break;
                default:
                    break;
            }
            string strFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), GetCommandInfoFromIni(strSection, "FilePath"));
            string strCommandLine = GetCommandInfoFromIni(strSection, "DelCommandLine");

            string strUsbVIDPID = string.Format(@"USB\VID_{0}&PID_{1}", modelInfo.vendorId, modelInfo.productId);

            bool bRet = true;
            foreach (string file in files)
            {
                // The test runs on the lowercased full path, so names such as OEM12.INF or
                // oem12.inf pass.
                if (file.ToLower().IndexOf("oem") != (-1))
                {
                    // Each candidate is read whole; the Contains test is case-sensitive against
                    // the ID built above.
                    string strContent = File.ReadAllText(file);
                    if (strContent.Contains(strUsbVIDPID))
                    {
                        Debug.WriteLine(file);
                        string strCommandLine2 = string.Format(strCommandLine, strFilePath, file);
                        Debug.WriteLine(strFilePath);
                        Debug.WriteLine(strCommandLine2);
                        ExecuteCommandUsingCmd(strFilePath, strCommandLine2);
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Keeps the INF while it is still needed: when a USB install of this model is recorded, or
        /// when a LAN/WLAN install is recorded on OS version 6.1 or later. For example, LAN only on
        /// version 6.0 leads to deletion. Always returns true.
        /// </summary>
        public static bool DeleteInfFile(ModelInfoClass.ModelInfo modelInfo)
        {
            Debug.WriteLine("Delete inf file");
            bool bExistUsb = false;
            bool bExistLan = false;
            IsInstalledDevice(modelInfo.modelName, ref bExistUsb, ref bExistLan);
            if (bExistUsb || (bExistLan && IsSupportWIA()))
            {
                Debug.WriteLine("Don't delete info file");
            }
            else
            {
                Debug.WriteLine("Delete oem inf file");
                UninstallInfByText(modelInfo);
            }
            return true;
        }
        #endregion

    }
}
