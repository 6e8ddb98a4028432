/*
 * Converts the kit's data-control capabilities into a built DataControlCapability. The constructor
 * stores the kit object and throws ElravoCoreException on null. GetElravoDataControlCapability
 * then reads from it through three helpers: supported functions and fax image output types are
 * translated one element at a time by per-element converters, and the auto-dial prefix mode is
 * converted separately. All of these are fed into a single builder.
 */
using Norvirex.AppDevKit.DataControl;

using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;

using System;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    public class ADKDataControlCapabilitiesToElravoDataControlCapabilities
    {
        /// <summary>
        /// Set once by the constructor and never null afterwards, so the helper methods read it
        /// without checking.
        /// </summary>
        private readonly DataControlCapabilities adkDataControlCapabilities;

        /// <summary>
        /// @~English Constructor
        /// </summary>
        public ADKDataControlCapabilitiesToElravoDataControlCapabilities(DataControlCapabilities dataControlCapabilities)
        {
            if (dataControlCapabilities != null)
            {
                this.adkDataControlCapabilities = dataControlCapabilities;
            }
            else
            {
                throw new ElravoCoreException("ADKDataControlCapabilitiesToElravoDataControlCapabilities is called with null", ElravoCoreErrorCode.ERROR_ADK_DATA_CONTROL_CAPABILITY);
            }
        }

        public DataControlCapability GetElravoDataControlCapability()
        {
            var builder = DataControlCapability.CreateBuilder();

            // Set supported DataControlFunctions
            foreach (var dataControlFunc in GetDataControlFunctions())
            {
                // GetDataControlFunctions is lazy, so each kit function is converted only as this
                // loop reaches it, in the kit's order.
                builder.AddSupportFunctions(dataControlFunc);
            }

            // Set supported Fax reception file Types
            foreach (var fileType in GetDataControlSupportFileTypes())
            {
                builder.AddFaxImageOutputTypes(fileType);
            }

            // Dummy
            builder.AddFaxImageOutputTypes(FileType.JPG);
            // JPG and PDF are added on every call, after whatever types the device reported.
            builder.AddFaxImageOutputTypes(FileType.PDF);

            builder.SetDeviceAutoDialPrefixMode(GetDeviceAutoDialPrefixMode());
            // A missing prefix number becomes an empty string, so the setter is always given a
            // string.
            builder.SetDeviceAutoDialPrefixNumber(this.adkDataControlCapabilities.DeviceAutoDialPrefixNumber ?? "");

            return builder.Build();
        }

        /// <summary>
        /// Yields one converted FileType per kit output type, in source order; an empty kit list
        /// yields nothing.
        /// </summary>
        private IEnumerable<FileType> GetDataControlSupportFileTypes()
        {
            foreach (var type in this.adkDataControlCapabilities.FaxImageOutputTypes)
            {
                yield return FileTypeElementConverter.Convert(type);
            }
        }

        private IEnumerable<Elravo.Common.Descriptor.Element.DataControlFunction> GetDataControlFunctions()
        {
            foreach (var func in this.adkDataControlCapabilities.SupportFunctions)
            {
                yield return DataControlFunctionConverter.Convert(func);
            }
        }

        private Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode GetDeviceAutoDialPrefixMode()
        {
            return DeviceAutoDialPrefixModeElementConverter.Convert(this.adkDataControlCapabilities.DeviceAutoDialPrefixMode);
        }
    }
}
