/*
 * Encrypts a metadata value string and decrypts an encrypted string back, with both sides as
 * strings.
 */
namespace Elravo.Libraries.Common.Util
{

    /// <summary>
    /// <seealso cref="Features/Elravo.Features.CSDK.Core/Metadata/IMetadataEncryptService.cs"/>
    /// <since>4.0.2</since>
    /// </summary>
    public interface IMetadataValueEncryptService
    {
        string Encrypt(string value);
        string Decrypt(string encryptedValue);
    }
}
