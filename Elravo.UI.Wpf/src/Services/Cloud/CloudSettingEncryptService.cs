/*
 * Encrypts cloud tokens into protocol-buffer ByteStrings and back, using Windows DPAPI with
 * current-user scope. The entropy is the first Ethernet or Wi-Fi adapter's MAC address plus a
 * fixed suffix. A token therefore decrypts only for the same Windows user, and only while
 * GetMacAddress yields the same value it gave at encryption.
 */
using Google.ProtocolBuffers;

using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services.Cloud;

using System.Security.Cryptography;
using System.Text;
using System.Net.NetworkInformation;

namespace Elravo.UI.Wpf.Services.Cloud
{
    public class CloudSettingEncryptService : ICloudSettingEncryptService
    {
        public ByteString EncryptOrSave(CloudServiceType serviceType, TokenType tokenType, string token)
        {
            return ByteString.CopyFrom(Encrypt(token));
        }

        public string DecryptOrLoad(CloudServiceType serviceType, TokenType tokenType, ByteString encryptedToken)
        {
            return Decrypt(encryptedToken.ToByteArray());
        }

        private byte[] Encrypt(string str)
        {
            var bytes = ProtectedData.Protect(
                Encoding.UTF8.GetBytes(str),
                Encoding.UTF8.GetBytes(GetCode()),
                DataProtectionScope.CurrentUser);

            return bytes;
        }

        private string Decrypt(byte[] bytes)
        {
            // Unprotect throws CryptographicException if this entropy differs from the one used in
            // Encrypt, for example after the first matching adapter changes.
            var decryptBytes = ProtectedData.Unprotect(
                bytes,
                Encoding.UTF8.GetBytes(GetCode()),
                DataProtectionScope.CurrentUser);

            return Encoding.UTF8.GetString(decryptBytes);
        }

        private static string GetCode()
        {
            return GetMacAddress() + "iPrint&Scan";
        }

        private static string GetMacAddress()
        {
            // Adapters are taken in the order the system reports them, and the first Ethernet or
            // Wi-Fi adapter decides the address whatever its state.
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet || ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    return ni.GetPhysicalAddress().ToString();
                }
            }
            return "iPrint&ScanPart";
        }
    }
}
