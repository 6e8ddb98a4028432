/*
 * Encrypts strings with Windows DPAPI for the current user account, adding extra entropy made from
 * the user's SID and a fixed suffix.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Util;

namespace Elravo.Libraries.WinDesktop.Util;

public class EncryptionService : IEncryptionService
{
    public byte[] Encrypt(string str)
    {
        // Null becomes an empty string, so Encrypt(null) and Encrypt("") produce data that
        // decrypts to "".
        var base64EncodedStr = string.IsNullOrEmpty(str) ? "" : str;
        // Decrypting needs the same Windows user and the same GetCode entropy; if either differs,
        // Unprotect throws.
        return ProtectedData.Protect(new UTF8Encoding().GetBytes(base64EncodedStr), Encoding.UTF8.GetBytes(GetCode()), DataProtectionScope.CurrentUser);
    }

    public string Decrypt(byte[] bytes)
    {
        // A null input returns an empty string and never reaches Unprotect.
        if (bytes == null)
        {
            return "";
        }
        var str = Encoding.UTF8.GetString(ProtectedData.Unprotect(bytes, Encoding.UTF8.GetBytes(GetCode()), DataProtectionScope.CurrentUser));
        return str;
    }

    private static string GetCode()
    {
        return GetSID() + "iPrint&Scan";
    }

    private static string GetSID()
    {
        try
        {
            var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            if (identity != null && identity.User != null)
            {
                return identity.User.Value;
            }
        }
        catch (Exception e)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.ERROR,
                                    $"Get SID failed. {e}",
                                    LogInfoCategory.COMMON);
        }
        // When the SID cannot be read, this fixed fallback becomes the entropy.
        return "iPrint&ScanPart";
    }
}
