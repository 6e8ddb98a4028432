/*
 * Adds a ConvertToElravoCapability extension on the ADK FaxTxCapabilities that builds a
 * FaxTxCapability descriptor. Each list property is mapped element by element through its element
 * converter, and the scalar limits and auto-dial prefix are copied. Pause and flash symbols are
 * set only when present. The ADK object's serializable form, if any, is attached as a Base64
 * string.
 */
namespace Elravo.ADK.Connector
{
    using System;
    using System.IO;
    using System.Linq;
    using Norvirex.AppDevKit.FaxTx;
    using Common.Descriptor.BaseFunc;
    using Common.Descriptor.Element;
    using ADKFaxTxCapabilities = Norvirex.AppDevKit.FaxTx.FaxTxCapabilities;

    /// <summary>
    /// Converter for FaxTxCapabilities (ADK)
    /// </summary>
    public static class ADKFaxTxCapabilitiesToElravoFaxTxCapability
    {
        /// <summary>
        /// Convert ADK FaxTxCapabilities to ElravoFaxTxCapability
        /// </summary>
        public static FaxTxCapability ConvertToElravoCapability(this ADKFaxTxCapabilities adkFaxTxCapabilities)
        {
            // Null input yields null instead of an exception, so callers must check the result.
            if (adkFaxTxCapabilities == null)
            {
                return null;
            }

            var builder = FaxTxCapability.CreateBuilder();

            builder.AddRangeDocumentSizes(adkFaxTxCapabilities.DocumentSizes.Select(size => { return DocumentSizeElementConverter.Convert(size); }));
            builder.AddRangeResolutions(adkFaxTxCapabilities.Resolutions.Select(resolution => { return FaxTxResolutionElementConverter.Convert(resolution); }));
            builder.AddRangeScalingTypes(adkFaxTxCapabilities.PageScalings.Select(scale => { return FaxTxPageScalingElementConverter.Convert(scale); }));
            builder.AddRangeFaxSendableFileTypes(adkFaxTxCapabilities.SendableContentTypes.Select(fileType => { return FileTypeElementConverter.Convert(fileType); }));
            builder.AddRangeDialPrefixModes(adkFaxTxCapabilities.DialPrefixModes.Select(mode => { return FaxTxDialPrefixModeElementConverter.Convert(mode); }));
            builder.SetDeviceAutoDialPrefixMode(DeviceAutoDialPrefixModeElementConverter.Convert(adkFaxTxCapabilities.DeviceAutoDialPrefixMode));
            // A null prefix number is stored as an empty string.
            builder.SetDeviceAutoDialPrefixNumber(adkFaxTxCapabilities.DeviceAutoDialPrefixNumber ?? "");
            builder.SetMaxAddressesCount(adkFaxTxCapabilities.MaxAddressesCount);
            builder.SetMaxAddressLength(adkFaxTxCapabilities.MaxAddressLength);

            // When a symbol is null the setter is skipped and the builder keeps its default for
            // that field.
            if (adkFaxTxCapabilities.DevicePauseSymbol != null)
            {
                builder.SetDevicePauseSymbol(adkFaxTxCapabilities.DevicePauseSymbol);
            }

            if (adkFaxTxCapabilities.DeviceFlashSymbol != null)
            {
                builder.SetDeviceFlashSymbol(adkFaxTxCapabilities.DeviceFlashSymbol);
            }

            // The serializable object is written into an in-memory stream and the bytes are Base64
            // encoded, so the opaque ADK state travels as text; when it is null, no serializable
            // data is set.
            var serializableObject = adkFaxTxCapabilities.GetSerializableObject();
            if (serializableObject != null)
            {
                using (var ms = new MemoryStream())
                {
                    serializableObject.SerializeTo(ms);
                    var buff = ms.ToArray();
                    builder.SetSerializableData(Convert.ToBase64String(buff));
                }
            }

            return builder.Build();
        }
    }
}
