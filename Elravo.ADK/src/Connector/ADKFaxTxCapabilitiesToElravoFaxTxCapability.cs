/*
 * Adds a ConvertToElravoCapability extension on the kit's FaxTxCapabilities and builds an Elravo
 * FaxTxCapability from it. List fields go through per-element converters, and scalar limits and
 * symbols are copied across. The kit's serializable object, when it has one, is stored as a Base64
 * string so that it survives inside a string field.
 */
using System;
using System.Linq;

using Google.ProtocolBuffers;

using System.IO;
using Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// ADKのFaxTxCapabilitiesをRodemのFaxTxCapabilityに変換するクラス
    /// </summary>
    public static class ADKFaxTxCapabilitiesToElravoFaxTxCapability
    {
        public static Elravo.Common.Descriptor.BaseFunc.FaxTxCapability ConvertToElravoCapability(this Norvirex.AppDevKit.FaxTx.FaxTxCapabilities adkFaxTxCapabilities)
        {
            if (adkFaxTxCapabilities == null)
            {
                // Null input gives null output, so callers must handle a null capability.
                return null;
            }

            var builder = Elravo.Common.Descriptor.BaseFunc.FaxTxCapability.CreateBuilder();

            // Each list is converted element by element, keeping source order.
            builder.AddRangeDocumentSizes(adkFaxTxCapabilities.DocumentSizes.Select(DocumentSizeElementConverter.Convert));
            builder.AddRangeResolutions(adkFaxTxCapabilities.Resolutions.Select(FaxTxResolutionElementConverter.Convert));
            builder.AddRangeScalingTypes(adkFaxTxCapabilities.PageScalings.Select(FaxTxPageScalingElementConverter.Convert));
            builder.AddRangeFaxSendableFileTypes(adkFaxTxCapabilities.SendableContentTypes.Select(FileTypeElementConverter.Convert));
            builder.AddRangeDialPrefixModes(adkFaxTxCapabilities.DialPrefixModes.Select(FaxTxDialPrefixModeElementConverter.Convert));
            builder.SetDeviceAutoDialPrefixMode(DeviceAutoDialPrefixModeElementConverter.Convert(adkFaxTxCapabilities.DeviceAutoDialPrefixMode));
            // A null prefix number is stored as an empty string instead of being passed to the
            // setter.
            builder.SetDeviceAutoDialPrefixNumber(adkFaxTxCapabilities.DeviceAutoDialPrefixNumber ?? "");
            builder.SetMaxAddressesCount(adkFaxTxCapabilities.MaxAddressesCount);
            builder.SetMaxAddressLength(adkFaxTxCapabilities.MaxAddressLength);

            // The pause and flash symbols are set only when present, so a null symbol leaves that
            // field unset.
            if (adkFaxTxCapabilities.DevicePauseSymbol != null)
            {
                builder.SetDevicePauseSymbol(adkFaxTxCapabilities.DevicePauseSymbol);
            }

            if (adkFaxTxCapabilities.DeviceFlashSymbol != null)
            {
                builder.SetDeviceFlashSymbol(adkFaxTxCapabilities.DeviceFlashSymbol);
            }

            var serializedCapabilities = adkFaxTxCapabilities.GetSerializableObject();
            if (serializedCapabilities != null)
            {
                // The object is written to memory, and the bytes are Base64-encoded; for example 3
                // bytes become 4 characters. A null object leaves the field unset.
                using (var ms = new MemoryStream())
                {
                    serializedCapabilities.SerializeTo(ms);
                    var serializedBytes = ms.ToArray();
                    builder.SetSerializableData(Convert.ToBase64String(serializedBytes));
                }
            }

            return builder.Build();
        }
    }
}
