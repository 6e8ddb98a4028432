/*
 * Encrypts a string into bytes and decrypts bytes back into a string.
 */
namespace Elravo.Libraries.Common.Util
{
    /// <summary>
    /// 暗号化サービスIFクラス　CPCryptography.cs
    /// </summary>
    public interface IEncryptionService
    {
        byte[] Encrypt(string str);
        string Decrypt(byte[] bytes);
    }
}
