/*
 * Turns an ADK data-control capabilities object into the Elravo DataControlCapability descriptor.
 * The constructor rejects null and keeps the source. Each call to GetElravoDataControlCapability
 * builds a new descriptor, pulling supported functions and fax image output types through lazy
 * iterators that map each ADK value with an element converter, then adding the auto-dial prefix
 * settings.
 */
namespace Elravo.ADK.Connector
{
    using System.Collections.Generic;
    using Norvirex.AppDevKit.Common;
    using Norvirex.AppDevKit.DataControl;
    using Common.Descriptor.BaseFunc;
    using Common.Descriptor.Element;
    using DataControlCapability = Common.Descriptor.BaseFunc.DataControlCapability;
    using DataControlFunction = Common.Descriptor.Element.DataControlFunction;
    using FileType = Common.Descriptor.Element.FileType;
    using DeviceAutoDialPrefixMode = Common.Descriptor.Element.DeviceAutoDialPrefixMode;

    /// <summary>
    /// Converter for DataControlCapabilities (ADK)
    /// </summary>
    public class ADKDataControlCapabilitiesToElravoDataControlCapabilities
    {
        /// <summary>
        /// Set once by the constructor after the null check, so the getters below read it without
        /// checks.
        /// </summary>
        readonly DataControlCapabilities adkDataControlCapabilities;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataControlCapabilities">ADK DataControlCapability</param>
        public ADKDataControlCapabilitiesToElravoDataControlCapabilities(DataControlCapabilities dataControlCapabilities)
        {
            if (dataControlCapabilities == null)
                throw new Common.Error.ElravoCoreException("ADKDataControlCapabilitiesToElravoDataControlCapabilities is called with null", Common.Error.ElravoCoreErrorCode.ADK_DATA_CONTROL_INVALID_ARGUMENT);

            adkDataControlCapabilities = dataControlCapabilities;
        }

        /// <summary>
        /// Get Converted ElravoDataControlCapability
        /// </summary>
        /// <returns>ElravoDataControlCapability</returns>
        public DataControlCapability GetElravoDataControlCapability()
        {
            var builder = DataControlCapability.CreateBuilder();

            // GetDataControlFunctions is an iterator, so each ADK function is converted only as
            // this loop pulls it; a converter exception surfaces here, not in the constructor.
            foreach (var funtion in GetDataControlFunctions())
            {
                builder.AddSupportFunctions(funtion);
            }

            foreach (var fileType in GetDataControlSupportFileTypes())
            {
                builder.AddFaxImageOutputTypes(fileType);
            }

            // XDW and MANIFEST are appended after the device-reported types whatever the device
            // lists, so a device reporting no types still yields these two.
            builder.AddFaxImageOutputTypes(FileType.XDW);
            builder.AddFaxImageOutputTypes(FileType.MANIFEST);

            builder.SetDeviceAutoDialPrefixMode(GetDeviceAutoDialPrefixMode());
            // A null prefix number from the ADK is passed on as an empty string.
            builder.SetDeviceAutoDialPrefixNumber(adkDataControlCapabilities.DeviceAutoDialPrefixNumber ?? "");

            return builder.Build();
        }

        IEnumerable<FileType> GetDataControlSupportFileTypes()
        {
            foreach (var adkFileType in adkDataControlCapabilities.FaxImageOutputTypes)
            {
                yield return FileTypeElementConverter.Convert(adkFileType);
            }
        }

        IEnumerable<DataControlFunction> GetDataControlFunctions()
        {
            foreach (var function in adkDataControlCapabilities.SupportFunctions)
            {
                yield return DataControlFunctionConverter.Convert(function);
            }
        }

        DeviceAutoDialPrefixMode GetDeviceAutoDialPrefixMode()
        {
            return DeviceAutoDialPrefixModeElementConverter.Convert(adkDataControlCapabilities.DeviceAutoDialPrefixMode);
        }

    }
}
