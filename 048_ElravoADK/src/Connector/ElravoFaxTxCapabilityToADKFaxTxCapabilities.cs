/*
 * Converts an Elravo FaxTxCapability into ADK FaxTxCapabilities in two stages. First,
 * CreateADKFaxTxCapabilities restores a base object from the Base64 serialized data when it is
 * present. Then ConvertToADKCapabilities overwrites the list, dial-prefix and address-limit
 * properties from the descriptor's own fields.
 */
using Norvirex.AppDevKit.Common;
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
            // Unlike the constructor-based converters, a null input here yields null instead of an
            // exception.
            if (faxTxCapability == null)
            {
                return null;
            }

            var result = CreateADKFaxTxCapabilities(faxTxCapability);

            result.DocumentSizes = faxTxCapability.DocumentSizesList.Select(DocumentSizeElementConverter.Convert).ToList();
            result.Resolutions = faxTxCapability.ResolutionsList.Select(FaxTxResolutionElementConverter.Convert).ToList();
            result.PageScalings = faxTxCapability.ScalingTypesList.Select(FaxTxPageScalingElementConverter.Convert).ToList();
            result.SendableContentTypes = faxTxCapability.FaxSendableFileTypesList.Select(FileTypeElementConverter.Convert).ToList();
            result.DialPrefixModes = faxTxCapability.DialPrefixModesList.Select(FaxTxDialPrefixModeElementConverter.Convert).ToList();
            result.DeviceAutoDialPrefixMode = DeviceAutoDialPrefixModeElementConverter.Convert(faxTxCapability.DeviceAutoDialPrefixMode);
            // An empty prefix string is passed on as null. Any other string, including one made
            // only of spaces, is copied as it is.
            result.DeviceAutoDialPrefixNumber = (faxTxCapability.DeviceAutoDialPrefixNumber == "") ? null : faxTxCapability.DeviceAutoDialPrefixNumber;
            result.MaxAddressesCount = faxTxCapability.MaxAddressesCount;
            result.MaxAddressLength = faxTxCapability.MaxAddressLength;

            // The pause and flash symbols are assigned only when marked present. Otherwise their
            // values come from the restored object or from the new empty one.
            if (faxTxCapability.HasDevicePauseSymbol)
            {
                result.DevicePauseSymbol = faxTxCapability.DevicePauseSymbol;
            }

            if (faxTxCapability.HasDeviceFlashSymbol)
            {
                result.DeviceFlashSymbol = faxTxCapability.DeviceFlashSymbol;
            }

            return result;
        }

        private static FaxTxCapabilities CreateADKFaxTxCapabilities(FaxTxCapability faxTxCapability)
        {
            // Without serialized data the result starts from a default FaxTxCapabilities, and
            // ConvertToADKCapabilities still fills in the other fields.
            if (faxTxCapability.HasSerializableData != true)
            {
                // 申し訳程度だけど生成して空を返すようにしておこう
                return new FaxTxCapabilities();
            }

            // Invalid Base64 makes FromBase64String throw a FormatException, which is not caught
            // here. The stream is disposed after RestoreCapabilities returns.
            var serializableDataByte = System.Convert.FromBase64String(faxTxCapability.SerializableData);
            using (var stream = new MemoryStream(serializableDataByte))
            {
                var serializableObject = new SerializableObject(stream);
                return FaxTxCapabilities.RestoreCapabilities(serializableObject);
            }
        }
    }
}
