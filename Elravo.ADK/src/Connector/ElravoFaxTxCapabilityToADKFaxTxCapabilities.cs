/*
 * An extension method turns an Elravo FaxTxCapability into ADK FaxTxCapabilities, and a null input
 * yields null. The base object is restored from base64 serialized data when present and is
 * otherwise newly created. The listed fields are then overwritten from the Elravo message, so
 * their Elravo values replace whatever the restored data held.
 */
using Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using System;
using System.IO;
using System.Linq;

namespace Elravo.ADK.Connector
{
    public static class ElravoFaxTxCapabilityToADKFaxTxCapabilities
    {
        public static FaxTxCapabilities ConvertToADKCapabilities(this FaxTxCapability faxTxCapability)
        {
            if (faxTxCapability == null)
            {
                return null;
            }

            FaxTxCapabilities capabilities = CreateADKFaxTxCapabilities(faxTxCapability);

            // Each list is converted element by element, keeping order; an empty source list gives
            // an empty result list.
            capabilities.DocumentSizes = faxTxCapability.DocumentSizesList.Select(DocumentSizeElementConverter.Convert).ToList();
            capabilities.Resolutions = faxTxCapability.ResolutionsList.Select(FaxTxResolutionElementConverter.Convert).ToList();
            capabilities.PageScalings = faxTxCapability.ScalingTypesList.Select(FaxTxPageScalingElementConverter.Convert).ToList();
            capabilities.SendableContentTypes = faxTxCapability.FaxSendableFileTypesList.Select(FileTypeElementConverter.Convert).ToList();
            capabilities.DialPrefixModes = faxTxCapability.DialPrefixModesList.Select(FaxTxDialPrefixModeElementConverter.Convert).ToList();
            capabilities.DeviceAutoDialPrefixMode = DeviceAutoDialPrefixModeElementConverter.Convert(faxTxCapability.DeviceAutoDialPrefixMode);
            // string型(非nullable)の戻り値でfalseを返している場合がある為、空白チェックを行い、null代入を行う。
            capabilities.DeviceAutoDialPrefixNumber = faxTxCapability.DeviceAutoDialPrefixNumber == "" ? null : faxTxCapability.DeviceAutoDialPrefixNumber;
            capabilities.MaxAddressesCount = faxTxCapability.MaxAddressesCount;
            capabilities.MaxAddressLength = faxTxCapability.MaxAddressLength;

            // The pause and flash symbols are assigned only when present. When the Elravo message
            // omits them, any value from the restored data survives.
            if (faxTxCapability.HasDevicePauseSymbol)
            {
                capabilities.DevicePauseSymbol = faxTxCapability.DevicePauseSymbol;
            }

            if (faxTxCapability.HasDeviceFlashSymbol)
            {
                capabilities.DeviceFlashSymbol = faxTxCapability.DeviceFlashSymbol;
            }

            return capabilities;
        }

        /// <summary>
        /// The result is never null. It is either restored from SerializableData or a fresh default
        /// object.
        /// </summary>
        private static FaxTxCapabilities CreateADKFaxTxCapabilities(FaxTxCapability faxTxCapability)
        {
            FaxTxCapabilities capabilities;

            if (faxTxCapability.HasSerializableData)
            {
                // Convert.FromBase64String throws FormatException on malformed text. The stream is
                // disposed once RestoreCapabilities returns.
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(faxTxCapability.SerializableData)))
                {
                    capabilities = FaxTxCapabilities.RestoreCapabilities(
                        new Norvirex.AppDevKit.Common.SerializableObject(ms));
                }
            }
            else
            {
                return new FaxTxCapabilities();
            }

            return capabilities;
        }
    }
}
