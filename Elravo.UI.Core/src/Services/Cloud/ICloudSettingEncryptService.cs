using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.Services.Cloud
{
    /// <summary>
    /// クラウドサービス認証トークン暗号化インターフェースです。
    /// クラウド設定暗号化サービスインターフェース
    /// </summary>
    public interface ICloudSettingEncryptService
    {
        /// <summary>
        /// Encrypt or save token of cloud service authentication.
        /// 
        /// 認証情報 暗号化し保存します
        /// </summary>
        /// <param name="serviceType">CloudServiceType</param>
        /// <param name="tokenType">Type of token</param>
        /// <param name="token">Value of token</param>
        /// <returns>Registrated Encrypted value as ByteString</returns>
        ByteString EncryptOrSave(CloudServiceType serviceType, TokenType tokenType, string token);

        /// <summary>
        /// Decrypt or load token of cloud service authentication.
        /// 
        /// 認証情報 復号または読み込みます。返却する認証情報は、平文になります。
        /// </summary>
        /// <param name="serviceType">CloudServiceType</param>
        /// <param name="tokenType">Type of token</param>
        /// <param name="encryptedToken">Encrypted token as ByteString</param>
        /// <returns>string ex)bcdefghij</returns>
        string DecryptOrLoad(CloudServiceType serviceType, TokenType tokenType, ByteString encryptedToken);
    }
}
