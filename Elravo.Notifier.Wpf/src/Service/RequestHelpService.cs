/*
 * Builds a device help request and hands it to the user's mail client. DoRequestAsync writes a
 * text data file from device info and status, and finds the IP through the print-port registry and
 * DNS when the connection info has none. SendMail reads an optional INI file for recipients,
 * subject and body. It then lays out Simple MAPI descriptors in unmanaged memory through the MAPI
 * class and calls MAPISendMailW with the data file attached. The MAPI Init methods store pointers
 * that InitMessage reads, and Dispose frees them afterwards. IsExistMailApp checks the registry
 * for a default mail client, and the GetInfoItem methods parse hex-encoded records.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Win32;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.UI.Wpf.Views.Converters;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Elravo.Notifier.Wpf.Service
{
    partial class RequestHelp
    {
        /// <summary>
        /// Registry path whose default value names the default mail client; IsExistMailApp reads it
        /// under HKEY_CURRENT_USER first and HKEY_LOCAL_MACHINE second.
        /// </summary>
        public static readonly string strMailAddrInRegister = "SOFTWARE\\Clients\\Mail";

        // config file class mapping
        internal class IniFile
        {
            /// <summary>
            /// Target for configuration binding in SendMail: top-level INI keys are matched to
            /// these properties by name, and any key left out leaves its property null.
            /// </summary>
            public class MailConfig
            {
                /// <summary>
                /// Mail address to receive the contact mail.
                /// </summary>
                public string EmailDestinationAddress { get; set; }

                /// <summary>
                /// Mail of subject of the contact mail.
                /// </summary>
                public string Subject { get; set; }

                /// <summary>
                /// Mail of the content of the contact mail.
                /// </summary>
                public string CustomBody { get; set; }
            }
        }

        /// <summary>
        /// Declared as a class, so passing it to MAPISendMailW marshals it by reference. Fields are
        /// copied in declaration order, with strings as UTF-16 pointers, so their order and widths
        /// must match the native Simple MAPI message structure; nRecipCount and nFileCount give the
        /// element counts of the arrays at lpRecips and lpFiles.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class MapiMessageW
        {
            public int ulReserved;
            public string lpszSubject;
            public string lpszNoteText;
            public string lpszMessageType;
            public string lpszDateReceived;
            public string lpszConversationID;
            public int flFlags;
            public IntPtr lpOriginator;
            public int nRecipCount;
            public IntPtr lpRecips;
            public int nFileCount;
            public IntPtr lpFiles;
        }

        /// <summary>
        /// Recipient entry; InitRecipDesc writes these back to back in one unmanaged block, each
        /// slot sized by Marshal.SizeOf of this class.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class MapiRecipDescW
        {
            public int ulReserved;
            public int ulRecipClass;
            public string lpszName;
            public string lpszAddress;
            public int ulEIDSize;
            public IntPtr lpEntryID;
        }

        /// <summary>
        /// Attachment entry; InitFileDesc writes one per path into the contiguous unmanaged array
        /// that lpFiles points at.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class MapiFileDescW
        {
            public int ulReserved;
            public int flFlags;
            public int nPosition;
            public string lpszPathName;
            public string lpszFileName;
            public IntPtr lpFileType;
        }

        /// <summary>
        /// Holds the subject and body given to the constructor and the two unmanaged arrays built
        /// by the Init methods; those arrays are freed only in Dispose, called directly or from the
        /// finalizer.
        /// </summary>
        public class MAPI : IDisposable
        {
            /// <summary>
            /// Simple MAPI recipient classes; InitRecipDesc converts MAPI_TO to int for
            /// ulRecipClass, so every recipient it builds is a To recipient.
            /// </summary>
            public static ulong MAPI_ORIG = 0;
            public static ulong MAPI_TO = 1;
            public static ulong MAPI_CC = 2;
            public static ulong MAPI_BCC = 3;

            /// <summary>
            /// SetLastError lets SendMail read the Win32 error code after the call through
            /// Marshal.GetLastWin32Error.
            /// </summary>
            [DllImport("MAPI32.DLL", CharSet = CharSet.Unicode, SetLastError = true)]
            static extern uint MAPISendMailW(IntPtr lhSession, IntPtr ulUIParam, MapiMessageW lpMessage, int flFlags, uint ulReserved);

            /// <summary>
            /// Makes Dispose(false) return at once when the object is already disposed.
            /// </summary>
            private bool blnIsDisposed = false;
            private string m_subject = string.Empty;
            private string m_body = string.Empty;
            /// <summary>
            /// HGlobal blocks owned by this instance; zero means nothing is allocated, and Dispose
            /// frees and resets both.
            /// </summary>
            private IntPtr objRecipDesc = IntPtr.Zero;
            private IntPtr objFilePtr = IntPtr.Zero;

            public MAPI()
            {
            }

            /// <summary>
            /// Subject and body are kept for InitMessage; the body length also sets each
            /// attachment's nPosition in InitFileDesc.
            /// </summary>
            public MAPI(string pSubject, string pBody)
            {
                m_subject = pSubject;
                m_body = pBody;
            }

            /// <summary>
            /// Frees the unmanaged arrays when Dispose was never called.
            /// </summary>
            ~MAPI()
            {
                Dispose(false);
            }

            /// <summary>
            /// Allocates one block of count times SizeOf(MapiFileDescW) bytes and copies a
            /// descriptor for each path into consecutive slots; the pointer is kept in objFilePtr
            /// for InitMessage and Dispose.
            /// </summary>
            public IntPtr InitFileDesc(string[] pFilePath)
            {
                int iFileCount = pFilePath.Length;
                int iMemPerSize = Marshal.SizeOf(typeof(MapiFileDescW));

                objFilePtr = Marshal.AllocHGlobal(iFileCount * iMemPerSize);
                for (int index = 0; index < iFileCount; ++index)
                {
                    MapiFileDescW objMsgFile = new MapiFileDescW();
                    // Derived from the stored body: a 10-character body gives 9, and an empty body
                    // gives -1.
                    objMsgFile.nPosition = m_body.Length - 1;
                    objMsgFile.lpszPathName = pFilePath[index];
                    // No display name is set; only the full path identifies the file.
                    objMsgFile.lpszFileName = null;

                    IntPtr objAddr = objFilePtr + index * Marshal.SizeOf(typeof(MapiFileDescW));
                    // fDeleteOld is false because the block is freshly allocated and holds no
                    // earlier structure to release.
                    Marshal.StructureToPtr(objMsgFile, objAddr, false);
                }

                return objFilePtr;
            }

            /// <summary>
            /// Returns IntPtr.Zero without allocating for a null or empty list, leaving
            /// objRecipDesc as it was; otherwise it fills one unmanaged slot per address and stores
            /// the block in objRecipDesc.
            /// </summary>
            public IntPtr InitRecipDesc(string[] pAddrList)
            {
                if (null == pAddrList)
                {
                    return IntPtr.Zero;
                }

                int iAddrCount = pAddrList.Length;
                if (0 == iAddrCount)
                {
                    return IntPtr.Zero;
                }

                objRecipDesc = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MapiRecipDescW)) * iAddrCount);
                for (int index = 0; index < iAddrCount; ++index)
                {
                    MapiRecipDescW objRecipient = new MapiRecipDescW();
                    objRecipient.ulRecipClass = Convert.ToInt32(MAPI_TO);
                    // Each address becomes the recipient name wrapped in angle brackets, so an
                    // entry x is written as "<x>"; lpszAddress stays null.
                    objRecipient.lpszName = string.Format("<{0}>", pAddrList[index]);

                    IntPtr objAddr = objRecipDesc + index * Marshal.SizeOf(typeof(MapiRecipDescW));
                    Marshal.StructureToPtr(objRecipient, objAddr, false);
                }

                return objRecipDesc;
            }
            /// <summary>
            /// Attaches whatever InitFileDesc stored, so it must run after InitFileDesc, with
            /// pFileCount matching the number of paths given there. Subject, body and recipients
            /// are set only when pConfigFileExist is true; otherwise they stay null and the message
            /// carries only the attachment. Recipients also need pRecipCount above zero, matching
            /// the entry count InitRecipDesc wrote.
            /// </summary>
            public MapiMessageW InitMessage(Boolean pConfigFileExist, ulong pFileCount, ulong pRecipCount)
            {
                MapiMessageW objMessage = new MapiMessageW();
                objMessage.nFileCount = Convert.ToInt32(pFileCount);
                objMessage.lpFiles = objFilePtr;

                if (pConfigFileExist)
                {
                    objMessage.lpszSubject = m_subject;
                    objMessage.lpszNoteText = m_body;
                    if (pRecipCount > 0)
                    {
                        objMessage.lpRecips = objRecipDesc;
                        objMessage.nRecipCount = Convert.ToInt32(pRecipCount);
                    }
                }
                return objMessage;
            }
            /// <summary>
            /// Passes a zero session handle and a zero parent window; the flags combine to 0x0B,
            /// with MAPI_LOGON_UI and MAPI_DIALOG letting the mail client log on and show its
            /// compose window. Returns the raw MAPISendMailW code, which the outer SendMail
            /// compares with MAPI_ERROR.
            /// </summary>
            public uint SendMail(MapiMessageW pMessage)
            {
                const int MAPI_LOGON_UI = 0x00000001;
                const int MAPI_DIALOG = 0x00000008;
                const int MAPI_DIALOG2 = 0x00000002;

                uint iRetValue = MAPISendMailW(IntPtr.Zero, IntPtr.Zero,
                    pMessage, (MAPI_LOGON_UI | MAPI_DIALOG | MAPI_DIALOG2), 0);

                // The log call is not awaited, so the code is returned without waiting for the
                // write.
                LogOutput.LogWriteAsync(LogOutput.Event.Info,
                    $"MAPISendMail return {iRetValue}. Last error {Marshal.GetLastWin32Error()}");

                return iRetValue;
            }

            /// <summary>
            /// Frees the unmanaged memory now and stops the finalizer from running later.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            /// <summary>
            /// An explicit call after disposal runs again but does nothing, because freed pointers
            /// were reset to zero and are skipped.
            /// </summary>
            public void Dispose(Boolean pDispose)
            {
                if (!pDispose && blnIsDisposed)
                {
                    return;
                }

                if (IntPtr.Zero != objFilePtr)
                {
                    Marshal.FreeHGlobal(objFilePtr);
                    objFilePtr = IntPtr.Zero;
                }

                if (IntPtr.Zero != objRecipDesc)
                {
                    Marshal.FreeHGlobal(objRecipDesc);
                    objRecipDesc = IntPtr.Zero;
                }

                blnIsDisposed = true;
            }
        }

        /// <summary>
        /// MAPI error constant of Windows API.
        /// </summary>
        private enum MAPI_ERROR
        {
            /// <summary>
            /// Values are matched against the code MAPISendMailW returns when SendMail checks its
            /// result.
            /// </summary>
            SUCCESS_SUCCESS = 0,
            MAPI_E_USER_ABORT = 1,
            MAPI_E_FAILURE = 2,
            MAPI_E_LOGIN_FAILURE = 3,
            MAPI_E_INSUFFICIENT_MEMORY = 5,
            MAPI_E_TOO_MANY_FILES = 9,
            MAPI_E_TOO_MANY_RECIPIENTS = 10,
            MAPI_E_ATTACHMENT_NOT_FOUND = 11,
            MAPI_E_ATTACHMENT_OPEN_FAILURE = 12,
            MAPI_E_UNKNOWN_RECIPIENT = 14,
            MAPI_E_BAD_RECIPTYPE = 15,
            MAPI_E_TEXT_TOO_LARGE = 18,
            MAPI_E_AMBIGUOUS_RECIPIENT = 21,
            MAPI_E_INVALID_RECIPS = 25,
            MAPI_E_UNICODE_NOT_SUPPORTED = 27,
            MAPI_E_ATTACHMENT_TOO_LARGE = 28,
        }

        /// <summary>
        /// Numeric status type IDs as parsed in ConvertStatusType; STS_NO_DEVICE has no case there.
        /// </summary>
        private enum STATUS_TYPE
        {
            STS_READY = 1,
            STS_WARNING = 2,
            STS_ERROR = 3,
            STS_NO_DEVICE = 4,
            STS_OFFLINE = 5,
            STS_BUSY = 6
        }

        /// <summary>
        /// Result of the help request steps: COMMUNICATION for an unusable status, SEND_MAIL for a
        /// missing mail client or a failed send, UNKNOWN when the data file cannot be written.
        /// </summary>
        public enum ERROR_TYPE
        {
            SUCCEED = 0,
            COMMUNICATION = 1,
            SEND_MAIL = 2,
            UNKNOWN = 3
        }

        /// <summary>
        /// Records built by the GetInfoItem parsers; each field is one hex byte of input, except
        /// data in InfoItem1 and InfoItem2, which holds dwDataSize bytes read as one big-endian
        /// number.
        /// </summary>
        internal class InfoItem
        {
            public struct InfoItem1
            {
                public UInt32 nID;
                public UInt64 dwDataSize;
                public UInt64 data;
            }

            public struct InfoItem2
            {
                public UInt32 nID;
                public UInt64 dwFlag;
                public UInt64 dwDataSize;
                public UInt64 data;
            }

            public struct InfoItem3
            {
                public UInt32 nID;
                public UInt64 dwDataSize;
                public UInt64 data1;
                public UInt64 data2;
            }
        }

        /// <summary>
        /// Returns exactly what ConstructDataFileAsync returns: SUCCEED once the file is written,
        /// its error code otherwise.
        /// </summary>
        public async Task<ERROR_TYPE> DoRequestAsync(DeviceInfoCapability pDeviceInfo, DeviceStatus pStatus, String pStrSendFile)
        {
            ERROR_TYPE ulgRet = await ConstructDataFileAsync(pDeviceInfo, pStatus, pStrSendFile);
            if (ERROR_TYPE.SUCCEED != ulgRet)
            {
                return ulgRet;
            }

            return ERROR_TYPE.SUCCEED;
        }

        /// <summary>
        /// Writes the data file that the help request sends: the device, its address, its status and each supply's
        /// level and type. COMMUNICATION when the device gives no usable status (offline included); UNKNOWN when the
        /// file cannot be written.
        /// </summary>
        private async Task<ERROR_TYPE> ConstructDataFileAsync(DeviceInfoCapability pDeviceInfo, DeviceStatus pStatus, String pStrSendFile)
        {
            String strStatusDesc = String.Empty;
            // A missing, unparsable or offline status type fails the whole request with
            // COMMUNICATION before any address is resolved or anything is written.
            if (null == pStatus?.StatusType || !ConvertStatusType(pStatus.StatusType.ID, ref strStatusDesc))
            {
                return ERROR_TYPE.COMMUNICATION;
            }

            // An empty IpAddress falls back to resolving the node name; with neither present, or
            // when the lookup fails, the line is written with an empty address.
            String strAddress = pDeviceInfo.ConnectionInfo.IpAddress;
            if (String.IsNullOrEmpty(strAddress) && !String.IsNullOrEmpty(pDeviceInfo.ConnectionInfo.NodeName))
            {
                strAddress = await GetIPAddrWithNodeNameAsync(pDeviceInfo.ConnectionInfo.NodeName);
            }

            var lines = new List<String>
            {
                "Model Name: " + pDeviceInfo.ModelName,
                "IP Address: " + strAddress,
                "Device Status: " + strStatusDesc,
                "Status Code: " + pStatus.StatusCode,
            };
            // A null supply list writes only the four header lines; each supply adds two lines,
            // status then type.
            foreach (var supply in pStatus.Supplies?.SupplyStatus ?? new List<DeviceStatus.SupplyStatus>())
            {
                // GenuineColor is a numeric ID; an unparsable value is looked up as 0, which
                // ColorDescFromID reports as Black, so it takes the black branch.
                String strColor = int.TryParse(supply.GenuineColor, out int iColor) ? ColorDescFromID(iColor) : ColorDescFromID(0);
                if (strColor == "Black")
                {
                    lines.Add(BlackCartigeStatusFromStatusID(supply.CurrentNum, supply.MaxNum));
                    lines.Add(BlackCartridgeInfoFromCartridgeType(supply.GenuineType));
                }
                else
                {
                    lines.Add(CartigeStatusFromStatusID(strColor, supply.CurrentNum, supply.MaxNum));
                    lines.Add(CartridgeInfoFromCartridgeType(strColor, supply.GenuineType));
                }
            }

            try
            {
                // Creates or overwrites the file, one line per entry.
                File.WriteAllLines(pStrSendFile, lines);
                return ERROR_TYPE.SUCCEED;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Cannot write the request file " + pStrSendFile + ": " + e.Message);
                return ERROR_TYPE.UNKNOWN;
            }
        }

        /// <summary>
        /// Opens pRegisterAddr under the given root read-only, reads pSettingKey and closes the
        /// subkey in every case. An empty pSettingKey reads the key's default value, as
        /// IsExistMailApp does. Returns null when the subkey or value is missing or when reading
        /// throws; the root key stays open and belongs to the caller.
        /// </summary>
        public static object QueryReg(RegistryKey objRegistryKey, String pRegisterAddr, String pSettingKey)
        {
            // If pRegisterAddr is empty, OpenSubKey return itself, and GetValue may return expected results if has.
            RegistryKey objRootKey = objRegistryKey.OpenSubKey(pRegisterAddr);
            if (null == objRootKey)
            {
                return null;
            }

            try
            {
                return objRootKey.GetValue(pSettingKey);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            finally
            {
                objRootKey.Close();
                objRootKey.Dispose();
            }

            return null;
        }

        /// <summary>Get the ip address from node name and register.</summary>
        private async Task<String> GetIPAddrWithNodeNameAsync(String pNodeName)
        {
            String strHostName = String.Empty;
            String strIP = String.Empty;

            // The node name is taken as a port name under the Standard TCP/IP Port monitor, where
            // the HostName value is read.
            String strRegisterAddr = "System\\CurrentControlSet\\control\\Print\\Monitors\\Standard TCP/IP Port\\Ports\\" + pNodeName;

            object objRegVal = QueryReg(Registry.LocalMachine, strRegisterAddr, "HostName");
            if (null != objRegVal)
            {
                if (objRegVal is String)
                {
                    strHostName = (String)objRegVal;
                }
            }
            else
            {
                Trace.WriteLine("Cannot get host name from local machine register addr " + strRegisterAddr);
                // With no registry value, the node name itself is tried as a host name or address.
                strHostName = pNodeName;
            }

            IPAddress objIPAddr;
            // A literal IPv4 or IPv6 address is returned in IPAddress's string form with no DNS
            // lookup; anything else is resolved.
            if (IPAddress.TryParse(strHostName, out objIPAddr))
            {
                strIP = objIPAddr.ToString();
            }
            else
            {
                IPHostEntry objIPHostEntry = null;
                try
                {
                    objIPHostEntry = await Dns.GetHostEntryAsync(strHostName);
                }
                catch (System.Exception ex)
                {
                    Trace.WriteLine(ex);
                    // A DNS failure returns the empty string, which ConstructDataFileAsync writes
                    // as the address.
                    return strIP;
                }

                // The first entry may be IPv4 or IPv6, in whatever order the resolver returns
                // them.
                if ((null != objIPHostEntry) &&
                    (null != objIPHostEntry.AddressList) &&
                    (objIPHostEntry.AddressList.Length > 0))
                {
                    // return the first one in the ip list.
                    strIP = objIPHostEntry.AddressList[0].ToString();
                }
            }

            return strIP;
        }
        /// <summary>
        /// Reads the default value of strMailAddrInRegister, preferring the current user's setting
        /// and falling back to the machine-wide one when that is missing or empty. SUCCEED only
        /// means some non-empty name was found; the named client is not checked further.
        /// </summary>
        public ERROR_TYPE IsExistMailApp()
        {
            string strMailApp = string.Empty;
            object objRegVal = QueryReg(Registry.CurrentUser, strMailAddrInRegister, string.Empty);
            if ((null != objRegVal) && (objRegVal is string))
            {
                strMailApp = (string)objRegVal;
            }

            Boolean blnIsNull = string.IsNullOrEmpty(strMailApp);
            if (blnIsNull)
            {
                objRegVal = QueryReg(Registry.LocalMachine, strMailAddrInRegister, string.Empty);
                if ((null != objRegVal) && (objRegVal is string))
                {
                    strMailApp = (string)objRegVal;
                }

                blnIsNull = string.IsNullOrEmpty(strMailApp);
            }

            if (!blnIsNull)
            {
                Trace.WriteLine("Default Mail app is " + strMailApp + ".");
                return ERROR_TYPE.SUCCEED;
            }

            Trace.WriteLine("No Default Mail app.");
            return ERROR_TYPE.SEND_MAIL;
        }

        /// <summary>
        /// Builds and shows one message with pStrSendFile attached. With no config file, subject,
        /// body and recipients are left unset. If the file exists but cannot be read, subject and
        /// body are empty strings and there are no recipients.
        /// </summary>
        public ERROR_TYPE SendMail(String pStrSendFile, string pStrConfigFile)
        {
            string configFile = pStrConfigFile;
            
            string strEmailDestinationAddress = string.Empty;
            string strSubject = string.Empty;
            string strCustomBody = string.Empty;

            // Existence is checked once, and this flag, not a successful read, decides in
            // InitMessage whether subject, body and recipients are applied.
            bool blnIsIniExists = File.Exists(configFile);
            if (blnIsIniExists)
            {
                try
                {
                    // Retrieve config file content 
                    var configuration = new ConfigurationBuilder()
                          .AddIniFile(configFile, optional: false, reloadOnChange: false)
                          .Build();
                    // Get binds top-level keys to MailConfig properties by name, ignoring case, so
                    // keys placed inside a [section] are not found and the values stay empty.
                    IniFile.MailConfig mailConfig = configuration.Get<IniFile.MailConfig>();
                    if (null != mailConfig)
                    {
                        // Null values become empty strings, and all three values are trimmed.
                        strEmailDestinationAddress = mailConfig.EmailDestinationAddress ?? string.Empty;
                        strEmailDestinationAddress = strEmailDestinationAddress.Trim();
                        strSubject = mailConfig.Subject ?? string.Empty;
                        strSubject = strSubject.Trim();
                        strCustomBody = mailConfig.CustomBody ?? string.Empty;
                        strCustomBody = strCustomBody.Trim();
                    }
                }
                catch(Exception pE)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.ErrorWhileExec,
                        $"Cannot read out mail config, {pE}");
                    Trace.WriteLine(pE);
                }
            }

            // convert address to array
            List<string> pAddrList = null;
            if (!string.IsNullOrEmpty(strEmailDestinationAddress))
            {
                // Recipients are separated by semicolons; entries are trimmed and empty ones
                // dropped, so " a; ;b;" gives ["a", "b"] and a count of 2.
                string[] splitAddr = strEmailDestinationAddress.Split(';');
                if (null != splitAddr)
                {
                    pAddrList = new List<string>();
                    foreach(string addr in splitAddr)
                    {
                        string tempAddr = addr.Trim();
                        if (!string.IsNullOrEmpty(tempAddr))
                        {
                            pAddrList.Add(tempAddr);
                        }
                    }
                }
            }

            // A missing or all-empty list gives 0, so InitRecipDesc returns IntPtr.Zero and
            // InitMessage leaves recipients unset.
            int iAddrCount = null == pAddrList ? 0 : pAddrList.Count;
            String[] pFileList = new String[] { pStrSendFile };
            MAPI objMapi = new MAPI(strSubject, strCustomBody);
            try
            {
                // Both Init calls must come before InitMessage, which copies their stored pointers
                // into the message; the file count of 1 matches the single path.
                objMapi.InitFileDesc(pFileList);
                objMapi.InitRecipDesc(pAddrList?.ToArray());

                MapiMessageW objMsg = objMapi.InitMessage(blnIsIniExists, 1, Convert.ToUInt32(iAddrCount));

                uint ulgSendMailRet = objMapi.SendMail(objMsg);
                // The raw return code is matched against the listed MAPI_ERROR values.
                // SUCCESS_SUCCESS and MAPI_E_USER_ABORT, the user closing the dialog without
                // sending, both lead to SUCCEED; other listed codes give SEND_MAIL.
                MAPI_ERROR[] arrMAPIErrorValues = Enum.GetValues(typeof(MAPI_ERROR)) as MAPI_ERROR[];
                if (null != arrMAPIErrorValues)
                {
                    MAPI_ERROR objSuccessValue = Array.Find(arrMAPIErrorValues,
                        objEnumValue => ((uint)objEnumValue) == ulgSendMailRet);

                    // Only user cancel and success is okay
                    if ((MAPI_ERROR.SUCCESS_SUCCESS != objSuccessValue) &&
                        ((uint)MAPI_ERROR.MAPI_E_USER_ABORT != ulgSendMailRet))
                    {
                        Trace.WriteLine($"Send mail error. MAPISendMail return {ulgSendMailRet}.");
                        return ERROR_TYPE.SEND_MAIL;
                    }
                }
            }
            catch (Exception pE)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ErrorWhileExec,
                    "Send mail exception, " + pE.ToString());
                return ERROR_TYPE.SEND_MAIL;
            }
            finally
            {
                // Frees the unmanaged arrays on every path, including the early returns.
                objMapi.Dispose();
            }

            return ERROR_TYPE.SUCCEED;
        }

        /// <summary>
        /// Parses the status type ID and sets pStatusDesc for Ready, Error, Warning and Busy.
        /// Offline and unparsable IDs return false. Any other number, such as STS_NO_DEVICE,
        /// returns true and leaves the description as passed in, which ConstructDataFileAsync
        /// passes empty.
        /// </summary>
        private Boolean ConvertStatusType(String pStatusType, ref String pStatusDesc)
        {
            int iStatusType;
            if (!int.TryParse(pStatusType, out iStatusType))
            {
                Trace.WriteLine("Error status code " + pStatusType + ".");
                return false;
            }

            switch (iStatusType)
            {
                case (int)STATUS_TYPE.STS_READY:  pStatusDesc = "Ready"; break;
                case (int)STATUS_TYPE.STS_ERROR:  pStatusDesc = "Error"; break;
                case (int)STATUS_TYPE.STS_WARNING: pStatusDesc = "Warning"; break;
                case (int)STATUS_TYPE.STS_BUSY: pStatusDesc = "Busy"; break;
                case (int)STATUS_TYPE.STS_OFFLINE: return false;
            }
            return true;
        }

        /// <summary>
        /// Maps colour IDs 1 to 4; 0 and every other value fall back to Black.
        /// </summary>
        private String ColorDescFromID(int pColorID)
        {
            String strColor;
            switch (pColorID)
            {
                case 1:
                    strColor = "Black";
                    break;
                case 2:
                    strColor = "Cyan";
                    break;
                case 3:
                    strColor = "Magenta";
                    break;
                case 4:
                    strColor = "Yellow";
                    break;
                default:
                    strColor = "Black";
                    break;
            }
            return strColor;
        }

        /// <summary>
        /// Returns the current value as a whole percentage of the maximum, truncated by integer
        /// division: "30" of "60" gives 50, and "1" of "3" gives 33. A null or unparsable current
        /// value gives null; a null or unparsable maximum is taken as 100, so the current value is
        /// used as the percent.
        /// </summary>
        private int? ValueToConvertPercent(string pCurrentNum, string pMaxNum)
        {
            int iCurrentNum;
            if (null == pCurrentNum || !int.TryParse(pCurrentNum, out iCurrentNum))
            {
                return null;
            }
            int iMaxNum;
            if(null == pMaxNum || !int.TryParse(pMaxNum, out iMaxNum))
            {
                iMaxNum = 100;
            }

            return (iCurrentNum * 100) / iMaxNum;
        }

        /// <summary>
        /// Recognises four converter results: Full and Mid become Ready, Near becomes Low and Empty
        /// stays Empty; anything else is traced and written as Error.
        /// </summary>
        private string UIStatusToFileStatus(string pStatus)
        {
            switch (pStatus)
            {
                case "Full":
                case "Mid":
                    return "Ready";
                case "Near":
                    return "Low";
                case "Empty":
                    return "Empty";

                default:
                    Trace.WriteLine("Convert return value " + pStatus + " cann't be recognized.");
                    return "Error";
            }
        }

        /// <summary>
        /// Builds a line such as "Cyan Cartridge Status: Low" by passing the percentage through
        /// PaperSupplyRemainingConverter and UIStatusToFileStatus. When the percentage or the
        /// converter result is null, the line ends after the colon.
        /// </summary>
        private string CartigeStatusFromStatusID(string pPrefix, string pCurrentNum, string pMaxNum)
        {
            string strStatus = string.Empty;
            // strStatus is still empty here, so the colour prefix runs straight into the label.
            var outstring = pPrefix + strStatus + " Cartridge Status: ";

            int? iValue = ValueToConvertPercent(pCurrentNum, pMaxNum);
            if (null == iValue)
            {
                Trace.WriteLine($"Failed to convert value to percent. CurrentNum:{pCurrentNum},MaxNum:{pMaxNum}.");
                return outstring;
            }

            string strRetConvert = new PaperSupplyRemainingConverter().Convert(iValue, null, null, null) as string;
            if (null == strRetConvert)
            {
                Trace.WriteLine($"PaperSupplyRemainingConverter return null with value {iValue}");
                return outstring;
            }

            strStatus = UIStatusToFileStatus(strRetConvert);

            return outstring + strStatus;
        }

        /// <summary>
        /// Same steps as CartigeStatusFromStatusID, with the prefix fixed to Black.
        /// </summary>
        private string BlackCartigeStatusFromStatusID(string pCurrentNum, string pMaxNum)
        {
            string strStatus = string.Empty;
            var outstring = "Black Cartridge Status: ";

            int? iValue = ValueToConvertPercent(pCurrentNum, pMaxNum);
            if (null == iValue)
            {
                Trace.WriteLine($"Failed to convert value to percent. CurrentNum:{pCurrentNum},MaxNum:{pMaxNum}.");
                return outstring;
            }

            string strRetConvert = new PaperSupplyRemainingConverter().Convert(iValue, null, null, null) as string;
            if (null == strRetConvert)
            {
                Trace.WriteLine($"PaperSupplyRemainingConverter return null with value {iValue}");
                return outstring;
            }

            strStatus = UIStatusToFileStatus(strRetConvert);

            return outstring + strStatus;
        }

        /// <summary>
        /// Returns "&lt;colour&gt; Cartridge Type: ..." where null, unparsable and 0 give Unknown,
        /// 1 and 3 give Genuine, and 2 and 4 give Non-Genuine. Any other number returns an empty
        /// string, which still becomes a blank line in the data file.
        /// </summary>
        private string CartridgeInfoFromCartridgeType(string pPrefix, string pGenuineType)
        {
            string strCartridgeType = string.Empty;
            int iTypeValue;
            if (null == pGenuineType || !int.TryParse(pGenuineType, out iTypeValue))
            {
                strCartridgeType = " Cartridge Type: Unknown";
                return pPrefix + strCartridgeType;
            }

            if (iTypeValue == 0) // Unknown
            {
                strCartridgeType = " Cartridge Type: Unknown";
            }
            else if ((iTypeValue == 1) || (iTypeValue == 3)) // Genuine and Unused
            {
                strCartridgeType = " Cartridge Type: Genuine";
            }
            else if ((iTypeValue == 2) || (iTypeValue == 4)) // Non genuine/Refilled
            {
                strCartridgeType = " Cartridge Type: Non-Genuine";
            }
            else
            {
                return strCartridgeType;
            }

            return pPrefix + strCartridgeType;
        }

        /// <summary>
        /// Black counterpart of CartridgeInfoFromCartridgeType with the same mapping; other numbers
        /// likewise give an empty string.
        /// </summary>
        private string BlackCartridgeInfoFromCartridgeType(string pGenuineType)
        {
            string strCartridgeType = string.Empty;
            int iTypeValue;
            if (null == pGenuineType || !int.TryParse(pGenuineType, out iTypeValue))
            {
                strCartridgeType = "Black Cartridge Type: Unknown";
                return strCartridgeType;
            }

            if (iTypeValue == 0) // Unknown
            {
                strCartridgeType = "Black Cartridge Type: Unknown";
            }
            else if ((iTypeValue == 1) || (iTypeValue == 3)) // Genuine and Unused
            {
                strCartridgeType = "Black Cartridge Type: Genuine";
            }
            else if ((iTypeValue == 2) || (iTypeValue == 4)) // Non genuine/Refilled
            {
                strCartridgeType = "Black Cartridge Type: Non-Genuine";
            }
            else
            {
                return strCartridgeType;
            }

            return strCartridgeType;
        }

        /// <summary>
        /// Reads consecutive records of a one-byte ID, a one-byte size and size bytes of data from
        /// a hex string after TrimLeftRightTwoBytes. For example, "0x0102ABCDff" trims to
        /// "0102ABCD", giving ID 1, size 2 and data 0xABCD; the index then reaches 4 and parsing
        /// stops. Returns null when a field is not hex or the data is longer than eight bytes; a
        /// size reaching past the end makes Substring throw.
        /// </summary>
        private List<InfoItem.InfoItem1> GetInfoItemOne(String strData)
        {
            String strDataTrim = TrimLeftRightTwoBytes(strData);
            int iStrLength = strDataTrim.Length / 2;  // a byte equal to two string
            List<InfoItem.InfoItem1> objListInfo = new List<InfoItem.InfoItem1>();

            for (int iCount = 0; iCount < iStrLength; )
            {
                InfoItem.InfoItem1 objItem = new InfoItem.InfoItem1();

                if (!UInt32.TryParse(strDataTrim.Substring(iCount * 2, 2), NumberStyles.HexNumber, 
                    NumberFormatInfo.CurrentInfo, out objItem.nID))
                {
                    return null;
                }
                ++iCount;

                if (!UInt64.TryParse(strDataTrim.Substring(iCount * 2, 2), NumberStyles.HexNumber,
                    NumberFormatInfo.CurrentInfo, out objItem.dwDataSize))
                {
                    return null;
                }
                ++iCount;

                // 2 == objItem.dwDataSize now, string length == dwDataSize * 2
                if (!UInt64.TryParse(strDataTrim.Substring(iCount * 2,
                        Convert.ToInt32(objItem.dwDataSize) * 2), NumberStyles.HexNumber, 
                    NumberFormatInfo.CurrentInfo, out objItem.data))
                {
                    return null;
                }

                objListInfo.Add(objItem);

                // Skips past the data just read, so the index lands on the next record's ID.
                iCount += Convert.ToInt32(objItem.dwDataSize);
            }

            return objListInfo;
        }

        /// <summary>
        /// Same steps as GetInfoItemOne with a one-byte flag between ID and size: "0x03010155ff"
        /// gives ID 3, flag 1, size 1 and data 0x55.
        /// </summary>
        internal List<InfoItem.InfoItem2> GetInfoItemTwo(String strData)
        {
            String strDataTrim = TrimLeftRightTwoBytes(strData);
            int iStrLength = strDataTrim.Length / 2;  // a byte equal to two string
            List<InfoItem.InfoItem2> objListInfo = new List<InfoItem.InfoItem2>();

            for (int iCount = 0; iCount < iStrLength; )
            {
                InfoItem.InfoItem2 objItem = new InfoItem.InfoItem2();

                if (!UInt32.TryParse(strDataTrim.Substring(iCount * 2, 2), NumberStyles.HexNumber,
                    NumberFormatInfo.CurrentInfo, out objItem.nID))
                {
                    return null;
                }
                ++iCount;

                if (!UInt64.TryParse(strDataTrim.Substring(iCount * 2, 2), NumberStyles.HexNumber,
                    NumberFormatInfo.CurrentInfo, out objItem.dwFlag))
                {
                    return null;
                }
                ++iCount;

                if (!UInt64.TryParse(strDataTrim.Substring(iCount * 2, 2), NumberStyles.HexNumber,
                    NumberFormatInfo.CurrentInfo, out objItem.dwDataSize))
                {
                    return null;
                }
                ++iCount;

                // 2 == objItem.dwDataSize now, string length == dwDataSize * 2
                if (!UInt64.TryParse(strDataTrim.Substring(iCount * 2,
                        Convert.ToInt32(objItem.dwDataSize) * 2), NumberStyles.HexNumber,
                    NumberFormatInfo.CurrentInfo, out objItem.data))
                {
                    return null;
                }

                objListInfo.Add(objItem);

                iCount += Convert.ToInt32(objItem.dwDataSize);
            }

            return objListInfo;
        }

        /// <summary>
        /// Fixed layout: ID, size, data1, data2, one byte each. The next record starts size bytes
        /// after the size field, so size must match what follows for the next record to line up.
        /// </summary>
        private List<InfoItem.InfoItem3> GetInfoItemThree(String strData)
        {
            String strDataTrim = TrimLeftRightTwoBytes(strData);
            int iStrLength = strDataTrim.Length / 2;  // a byte equal to two string
            List<InfoItem.InfoItem3> ObjListInfo = new List<InfoItem.InfoItem3>();

            for (int iCount = 0; iCount < iStrLength; )
            {
                InfoItem.InfoItem3 objItem = new InfoItem.InfoItem3();

                if (!UInt32.TryParse(strDataTrim.Substring(iCount * 2, 2), NumberStyles.HexNumber,
                   NumberFormatInfo.CurrentInfo, out objItem.nID))
                {
                    return null;
                }
                ++iCount;

                if (!UInt64.TryParse(strDataTrim.Substring(iCount * 2, 2), NumberStyles.HexNumber,
                    NumberFormatInfo.CurrentInfo, out objItem.dwDataSize))
                {
                    return null;
                }
                ++iCount;

                if (!UInt64.TryParse(strDataTrim.Substring(iCount * 2, 2), NumberStyles.HexNumber,
                   NumberFormatInfo.CurrentInfo, out objItem.data1))
                {
                    return null;
                }
                ++iCount;

                if (!UInt64.TryParse(strDataTrim.Substring(iCount * 2, 2), NumberStyles.HexNumber,
                   NumberFormatInfo.CurrentInfo, out objItem.data2))
                {
                    return null;
                }

                ObjListInfo.Add(objItem);

                // The index sits on data2 here, so adding size minus 1 reaches the next record;
                // for "0x04020A0Bff" it reads ID 4, size 2, data1 0x0A and data2 0x0B, then moves
                // from 3 to 4 and parsing ends.
                iCount += Convert.ToInt32(objItem.dwDataSize) - 1;
            }

            return ObjListInfo;
        }

        /// <summary>
        /// Removes a leading "0x" and one trailing "ff", both case-insensitive, so "0x0102ABff"
        /// becomes "0102AB"; a string with neither is returned unchanged.
        /// </summary>
        private String TrimLeftRightTwoBytes(String strData)
        {
            String strDataTrim = strData;
            if (strDataTrim.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase))
            {
                strDataTrim = strDataTrim.Substring(2);
            }
            if (strDataTrim.EndsWith("ff", StringComparison.InvariantCultureIgnoreCase))
            {
                strDataTrim = strDataTrim.Substring(0, strDataTrim.Length - 2);
            }
            return strDataTrim;
        }
    }
}
