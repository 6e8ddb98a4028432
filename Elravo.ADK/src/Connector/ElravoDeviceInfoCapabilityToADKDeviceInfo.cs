/*
 * Builds the ADK DeviceInfo from an Elravo DeviceInfoCapability and supplies the enum converters
 * that step needs. GetDeviceInfo copies the name fields and passes the nested connection info to
 * ElravoDeviceConnectionInfoToADKConnectionInfo. It then maps each supported function, the
 * category, the state and the two optional panel types, and copies the button count. Category and
 * state are found by searching the values of dictionaries held by
 * ADKDeviceInfoToElravoDeviceInfoCapability. PanelTypeConverter, SupportFunctionConverter and
 * BolAuthPanelTypeConverter each keep a static table pairing Elravo and ADK enum members and hand
 * it to GenericConverter.Convert.
 */
using System;
using System.Linq;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Device;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Holds one capability and converts it on demand; each GetDeviceInfo call returns a new
    /// DeviceInfo.
    /// </summary>
    public class ElravoDeviceInfoCapabilityToADKDeviceInfo
    {
        DeviceInfoCapability elravoCapability;

        /// <summary>
        /// A null capability is rejected here with CoreInvalidParameter, so GetDeviceInfo can read
        /// elravoCapability without checking it.
        /// </summary>
        public ElravoDeviceInfoCapabilityToADKDeviceInfo(DeviceInfoCapability capability)
        {
            if (capability == null)
                throw new ElravoCoreException("ElravoDeviceInfoCapabilityToADKDeviceInfo is called with null",
                    ElravoCoreErrorCode.CoreInvalidParameter);
            elravoCapability = capability;
        }

        public Norvirex.AppDevKit.Common.DeviceInfo GetDeviceInfo()
        {
            // Fields are filled in a fixed order. Any exception from a nested converter leaves
            // nothing returned, not a partly filled object.
            var conversionResult = new Norvirex.AppDevKit.Common.DeviceInfo();
            conversionResult.ModelName = elravoCapability.ModelName;
            conversionResult.VendorName = elravoCapability.VendorName;
            conversionResult.SerialNumber = elravoCapability.SerialNumber;
            //Convert DeviceConnectionInfo
            var connectionInfoConv =
                new ElravoDeviceConnectionInfoToADKConnectionInfo(elravoCapability.ConnectionInfo);
            // A null ConnectionInfo makes this throw ElravoCoreException from the connection
            // converter's constructor.
            conversionResult.ConnectionInfo = connectionInfoConv.GetDeviceConnectionInfo();
            //Convert SupportedFunctions
            conversionResult.SupportedFunctions = elravoCapability.SupportedFunctionsList
                .Select(SupportFunctionConverter.Convert)
                .ToList();
            //Convert Category
            conversionResult.Category = GetDeviceCategory();
            //Convert State
            conversionResult.State = GetDeviceState();

            //Convert PanelType
            if (elravoCapability.HasPanelType)
            {
                // PanelType is assigned only when HasPanelType reports it present; otherwise the
                // result keeps the DeviceInfo default.
                conversionResult.PanelType = PanelTypeConverter.Convert(elravoCapability.PanelType);
            }
            //Convert NumberOfButtonsForButtonRegistration
            conversionResult.NumberOfButtonsForButtonRegistration = elravoCapability.NumberOfButtonsForButtonRegistration;
            //Convert PanelType for BOL Auth
            if (elravoCapability.HasBolAuthPaneltype)
            {
                // As with PanelType, the BOL auth panel type is copied only when the source marks
                // it present.
                conversionResult.BolAuthPanelType = BolAuthPanelTypeConverter.Convert(elravoCapability.BolAuthPaneltype);
            }
            return conversionResult;
        }

        /// <summary>
        /// Does a reverse lookup in the dictionary owned by
        /// ADKDeviceInfoToElravoDeviceInfoCapability, so both directions share a single mapping
        /// table.
        /// </summary>
        private Norvirex.AppDevKit.Common.DeviceInfo.DeviceState GetDeviceState()
        {
            // Norvirex.AppDevKit.Common.DeviceInfo.DeviceState.Unknownは特定のデバイスのみが利用可能だが、
            // 変換していることを認識できるように冗長に定義しておく。
            var conversionResult = Norvirex.AppDevKit.Common.DeviceInfo.DeviceState.Unknown;

            // ContainsValue is checked first because First throws InvalidOperationException when
            // no entry matches. An Elravo state missing from the table therefore leaves Unknown as
            // the result.
            if (ADKDeviceInfoToElravoDeviceInfoCapability.deviceStateConvertDictionary.ContainsValue(elravoCapability.DeviceState))
            {
                // If several ADK states map to the same Elravo state, the first entry in the
                // dictionary's enumeration is returned.
                conversionResult = ADKDeviceInfoToElravoDeviceInfoCapability.deviceStateConvertDictionary
                .First(x => x.Value == elravoCapability.DeviceState).Key;
            }
            return conversionResult;
        }

        private Norvirex.AppDevKit.Common.DeviceCategory GetDeviceCategory()
        {
            // When the Elravo category is not among the dictionary's values, the result is the
            // value -1 cast to DeviceCategory.
            var conversionResult = (Norvirex.AppDevKit.Common.DeviceCategory)(-1);

            // This is the same guard-then-scan pattern as GetDeviceState, so First is reached only
            // when a match exists.
            if (ADKDeviceInfoToElravoDeviceInfoCapability.deviceCategoryDictionary.ContainsValue(elravoCapability.Category))
            {
                // This reverse lookup is a linear scan over the dictionary entries, and the first
                // matching key wins.
                conversionResult = ADKDeviceInfoToElravoDeviceInfoCapability.deviceCategoryDictionary
                .First(x => x.Value == elravoCapability.Category).Key;
            }
            return conversionResult;
        }
    }

    /// <summary>
    /// Both overloads are extension methods over one table, so each pair added to convertTable
    /// serves both directions.
    /// </summary>
    static class PanelTypeConverter
    {
        /// <summary>
        /// Keys are Elravo panel types and values are ADK panel types; there are three pairs: Mfp,
        /// Single and Color.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType, Norvirex.AppDevKit.Common.PanelType> convertTable
            = new System.Collections.Generic.Dictionary<Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType, Norvirex.AppDevKit.Common.PanelType>
            {
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType.Mfp, Norvirex.AppDevKit.Common.PanelType.Mfp},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType.Single, Norvirex.AppDevKit.Common.PanelType.Single},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType.Color, Norvirex.AppDevKit.Common.PanelType.Color}
            };
        /// <summary>
        /// This overload is chosen when the argument is the Elravo PanelType, and it yields the ADK
        /// member.
        /// </summary>
        public static Norvirex.AppDevKit.Common.PanelType Convert(this Common.Descriptor.Device.DeviceInfoCapability
            .Types.PanelType panelType)
        {
            return GenericConverter.Convert(convertTable, panelType);
        }

        /// <summary>
        /// This overload is chosen when the argument is the ADK PanelType, and it yields the Elravo
        /// member from the same table.
        /// </summary>
        public static Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType Convert(this Norvirex.AppDevKit.Common.PanelType panelType)
        {
            return GenericConverter.Convert(convertTable, panelType);
        }



    }
    /// <summary>
    /// GetDeviceInfo passes Convert as a method group to Select. Overload resolution picks the
    /// Elravo-to-ADK overload because the list elements are the Elravo enum type.
    /// </summary>
    static class SupportFunctionConverter
    {
        /// <summary>
        /// A supported function not listed here reaches GenericConverter.Convert without a matching
        /// pair, and the outcome is decided there.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction, Norvirex.AppDevKit.Common.SupportFunction> convertTable
            = new System.Collections.Generic.Dictionary<Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction, Norvirex.AppDevKit.Common.SupportFunction>
            {
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.Common, Norvirex.AppDevKit.Common.SupportFunction.Common},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.Discovery, Norvirex.AppDevKit.Common.SupportFunction.Discovery},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.CopyTx, Norvirex.AppDevKit.Common.SupportFunction.CopyTx},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.ScanTx, Norvirex.AppDevKit.Common.SupportFunction.ScanTx},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.ScanRx, Norvirex.AppDevKit.Common.SupportFunction.ScanRx},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.SaveTx, Norvirex.AppDevKit.Common.SupportFunction.SaveTx},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.SaveRx, Norvirex.AppDevKit.Common.SupportFunction.SaveRx},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.SecurePrint, Norvirex.AppDevKit.Common.SupportFunction.SecurePrint},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.PrintTx, Norvirex.AppDevKit.Common.SupportFunction.PrintTx},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.PrintRx, Norvirex.AppDevKit.Common.SupportFunction.PrintRx},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.FaxTx, Norvirex.AppDevKit.Common.SupportFunction.FaxTx},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.FaxRx, Norvirex.AppDevKit.Common.SupportFunction.FaxRx},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.Ews, Norvirex.AppDevKit.Common.SupportFunction.Ews},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.DataControl, Norvirex.AppDevKit.Common.SupportFunction.DataControl},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.ButtonRegistrationForCenterUi, Norvirex.AppDevKit.Common.SupportFunction.ButtonRegistrationForCenterUi}
            };
        public static Norvirex.AppDevKit.Common.SupportFunction Convert(this Common.Descriptor.Device.DeviceInfoCapability
            .Types.SupportFunction supportFunction)
        {
            return GenericConverter.Convert(convertTable, supportFunction);
        }

        /// <summary>
        /// This is the ADK-to-Elravo direction, reading the same table as the overload above.
        /// </summary>
        public static Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction Convert(
            this Norvirex.AppDevKit.Common.SupportFunction supportFunction)
        {
            return GenericConverter.Convert(convertTable, supportFunction);
        }
    }
    /// <summary>
    /// Unlike the other two converters, this one offers only the Elravo-to-ADK direction.
    /// </summary>
    static class BolAuthPanelTypeConverter
    {
        /// <summary>
        /// This table holds seven pairs, one per Elravo BOL auth panel type, each mapped to the ADK
        /// member of the same name.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType, Norvirex.AppDevKit.Common.BolAuthPanelType> ConvertTable
          = new System.Collections.Generic.Dictionary<Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType, Norvirex.AppDevKit.Common.BolAuthPanelType>
          {
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType.BolAuthPanelTypeNone, Norvirex.AppDevKit.Common.BolAuthPanelType.BolAuthPanelTypeNone},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType.BolAuthPanelTypeCopyNegLogout, Norvirex.AppDevKit.Common.BolAuthPanelType.BolAuthPanelTypeCopyNegLogout},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType.BolAuthPanelTypeCopyLogout, Norvirex.AppDevKit.Common.BolAuthPanelType.BolAuthPanelTypeCopyLogout},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType.BolAuthPanelTypeScanNegLogout, Norvirex.AppDevKit.Common.BolAuthPanelType.BolAuthPanelTypeScanNegLogout},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType.BolAuthPanelTypeScanLogout, Norvirex.AppDevKit.Common.BolAuthPanelType.BolAuthPanelTypeScanLogout},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType.BolAuthPanelTypeFaxNegLogout, Norvirex.AppDevKit.Common.BolAuthPanelType.BolAuthPanelTypeFaxNegLogout},
                    {Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType.BolAuthPanelTypeFaxLogout, Norvirex.AppDevKit.Common.BolAuthPanelType.BolAuthPanelTypeFaxLogout}
          };
        public static Norvirex.AppDevKit.Common.BolAuthPanelType Convert(
            this Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType panelType)
        {
            return GenericConverter.Convert(ConvertTable, panelType);
        }
    }
}
