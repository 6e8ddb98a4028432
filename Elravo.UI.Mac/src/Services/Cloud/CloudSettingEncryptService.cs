/*
 * Keeps cloud tokens in the macOS keychain instead of encrypting them into the settings data. Each
 * token is a generic-password item whose account is the current OS user name and whose service
 * name joins the bundle identifier, the cloud service type and a token-type suffix. Saving
 * replaces any existing item; loading reads it back as UTF-8 text.
 */
using System.Security;
using Foundation;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services.Cloud;
using Security;

namespace Elravo.UI.Mac.Services.Cloud
{
    /// <inheritdoc cref="ICloudSettingEncryptService"/>
    public class CloudSettingEncryptService : ICloudSettingEncryptService
    {
        /// <inheritdoc cref="ICloudSettingEncryptService.EncryptOrSave"/>
        public ByteString EncryptOrSave(CloudServiceType serviceType, TokenType tokenType, string token)
        {
            // On success only an empty ByteString is returned, since the token itself lives in the
            // keychain; null signals that saving failed.
            if (SaveToKeychain(serviceType, tokenType, token))
            {
                return ByteString.Empty;
            }

            return null;
        }

        /// <inheritdoc cref="ICloudSettingEncryptService.DecryptOrLoad"/>
        public string DecryptOrLoad(CloudServiceType serviceType, TokenType tokenType, ByteString encryptedToken)
        {
            // The result comes only from the keychain item for this service and token type; null
            // when no readable item exists.
            return LoadFromKeychain(serviceType, tokenType);
        }

        /// <summary>
        /// トークンをキーチェーンに保存する
        /// </summary>
        /// <param name="serviceType">サービスの種類</param>
        /// <param name="tokenType">トークンの種類</param>
        /// <param name="token">トークン</param>
        /// <returns>処理に成功したかどうか</returns>
        private static bool SaveToKeychain(CloudServiceType serviceType, TokenType tokenType, string token)
        {
            var serviceName = GetServiceName(serviceType, tokenType);
            var userName = System.Environment.UserName;

            var removeStatus = SecKeyChain.Remove(new SecRecord(SecKind.GenericPassword)
            {
                Service = serviceName,
                Account = userName
            });
            // ItemNotFound is accepted so the very first save works; removing first keeps the add
            // from meeting an existing item with the same service and account.
            if (removeStatus != SecStatusCode.Success && removeStatus != SecStatusCode.ItemNotFound)
            {
                return false;
            }

            var addStatus = SecKeyChain.AddGenericPassword(serviceName, userName, System.Text.Encoding.UTF8.GetBytes(token));
            return addStatus == SecStatusCode.Success;
        }

        /// <summary>
        /// トークンをキーチェーンから読み込む
        /// </summary>
        /// <param name="serviceType">サービスの種類</param>
        /// <param name="tokenType">トークンの種類</param>
        /// <returns>読み込んだトークン</returns>
        private static string LoadFromKeychain(CloudServiceType serviceType, TokenType tokenType)
        {
            var status = SecKeyChain.FindGenericPassword(GetServiceName(serviceType, tokenType), System.Environment.UserName, out var data);
            // Any failure, including a missing item, yields null, which callers can tell apart
            // from the empty string returned when the item holds no data.
            if (status != SecStatusCode.Success)
            {
                return null;
            }
            if (data == null)
            {
                return "";
            }
            return System.Text.Encoding.UTF8.GetString(data);
        }

        /// <summary>サービス名の作成</summary>
        /// <param name="serviceType">サービスの種類</param>
        /// <param name="tokenType">トークンの種類</param>
        /// <returns>サービス名</returns>
        private static string GetServiceName(CloudServiceType serviceType, TokenType tokenType)
        {
            // The refresh and the access token each get their own keychain item.
            var tokenTypeString = (tokenType == TokenType.Refresh ? "data" : "binary");
            // For example a Refresh token gives "<bundle id>.<service type name>.data"; every
            // other token type ends in ".binary".
            return $"{NSBundle.MainBundle.BundleIdentifier}.{serviceType.ToString()}.{tokenTypeString}";
        }
    }
}
