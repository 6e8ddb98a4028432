/*
 * Turns metadata values into Base64 text and back, passing the cipher work to an
 * IEncryptionService resolved from RDI on each call. Encrypt treats null as an empty string.
 * Decrypt returns an empty string when the input is not valid Base64 or decryption throws.
 */
using Elravo.Common.DI;
using Elravo.Libraries.Common.Util;
using System;

namespace Elravo.Libraries.WinDesktop.Util
{
    public class MetadataValueEncryptService : IMetadataValueEncryptService
    {
        public string Decrypt(string encryptedValue)
        {
            try
            {
                var decryBytes = Convert.FromBase64String(encryptedValue);
                return RDI.Resolve<IEncryptionService>().Decrypt(decryBytes);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public string Encrypt(string value)
        {
            var encryptionService = RDI.Resolve<IEncryptionService>();

            var encryValue = encryptionService.Encrypt(value??string.Empty);
            return Convert.ToBase64String(encryValue);
        }
    }
}
