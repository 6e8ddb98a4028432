using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
#if MAC_OLDER_TABLE_INTERFACES // older copies of 015's IDeviceTableService and IDisableOCRFunction (015's are built)
    /// <summary>
    /// All OEM tables inherit from this class.
    /// </summary>
    public interface IDeviceTableService
    {
        /// <summary>
        /// A table of models
        /// </summary>
        HashSet<string> DeviceTable { get; set; }
        /// <summary>
        /// Model name prefix
        /// </summary>
        string Prefix { get; set; }

        bool Supports(string modelName);
    }

    /// <summary>
    /// Rules related to OCR functions are described.
    /// </summary>
    public interface IDisableOCRFunction
    {
        /// <summary>
        /// Determine whether to supports A3AutoDuplexPrint
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        bool SupportsA3AutoDuplexPrint(string modelName);

        /// <summary>
        /// Determines whether LetterLegalMixMode must be disabled
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        bool ShouldDisableLetterLegalMixMode(string modelName);

        /// <summary>
        /// Determines whether ExclusiveCarrierSheetAndSpecifiedFucntion must occur
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        bool ShouldExclusiveCarrierSheetAndSpecifiedFucntion(string modelName);

        /// <summary>
        /// Determines whether CarrieSheetMode must be disabled
        /// </summary>
        /// <param name="modelname"></param>
        /// <returns></returns>
        bool ShouldDisableCarrieSheetMode(string modelname);

        /// <summary>
        /// Determines whether continuous scan must be disabled
        /// </summary>
        /// <param name="modelname"></param>
        /// <returns></returns>
        bool ShouldDisableContinuousScan(string modelname);

        /// <summary>
        /// Determine whether to supports USB status retrieval
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        bool SupportsGetUSBStatus(string modelName);

        /// <summary>
        /// Determines if two-in-one scanning for push scanning needs to be disabled
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        bool ShouldDisableTwoinoneScanForPushScan(DeviceInfoCapability deviceInfoCapability);

        bool SupportsPushScan(string modelName);
        bool IsInBlackList(string modelName);

        bool ShouldShowHalfLetterPrint(string modelName);
        bool ShouldShowA5Print(string modelName);  
        bool IsNotSupportSendPjl(string modelName);

        bool IsADS4(string modelName);

        bool IsCDS3(string modelName);
        bool IsCDS2(string modelName);


        /// <summary>
        /// Determines whether an embossed Card message should be displayed.
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        bool ShouldDisplayEmbossedCardMessage(string modelName);
    }


#endif

    /// <summary>
    /// Default answers for every device rule. Only DeviceTable, Prefix and Supports are virtual;
    /// the other rules are fixed defaults that subclasses cannot override.
    /// </summary>
    public class DeviceTableService_OEMbase : IDeviceTableService, IDisableOCRFunction
    {
        /// <summary>
        /// Empty by default, so Supports is false for every name until a subclass fills the table.
        /// </summary>
        public virtual HashSet<string> DeviceTable { get; set; } 
            = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Supports passes this to StartsWith, so a subclass that keeps the base Supports must set
        /// it. Left null, StartsWith throws ArgumentNullException.
        /// </summary>
        public virtual string Prefix { get; set; }

        /// <summary>
        /// Check if any entry of the table contains the specified device model name.<br/>
        /// Prefix is added in front of modelName when modelName does not start with it.
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns>bool</returns>
        public virtual bool Supports(string modelName)
        {
            // The prefix test ignores case, matching the table's comparer, so "x p235" is not
            // prefixed a second time.
            if (!modelName.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return DeviceTable.Any(i => i.IndexOf(Prefix + modelName, StringComparison.OrdinalIgnoreCase) >= 0);
            }
            else
            {
                return DeviceTable.Any(i => i.IndexOf(modelName, StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }

        public bool IsADS4(string modelName)
        {
            return false;
        }

        public bool IsCDS2(string modelName)
        {
            return false;
        }

        public bool IsCDS3(string modelName)
        {
            return false;
        }

        public bool IsInBlackList(string modelName)
        {
            return false;
        }

        public bool IsNotSupportSendPjl(string modelName)
        {
            return false;
        }

        public bool IsOCRFunctionDisabled(string modelName)
        {
            return false;
        }

        public bool ShouldDisableCarrieSheetMode(string modelname)
        {
            return false;
        }

        public bool ShouldDisableContinuousScan(string modelname)
        {
            return false;
        }

        public bool ShouldDisableLetterLegalMixMode(string modelName)
        {
            return false;
        }

        /// <summary>
        /// A null capability or an unlisted panel type falls through to false. Only the Color panel
        /// disables two-in-one scanning for push scans.
        /// </summary>
        public bool ShouldDisableTwoinoneScanForPushScan(DeviceInfoCapability deviceInfoCapability)
        {
            switch (deviceInfoCapability?.PanelType)
            {
                case DeviceInfoCapability.Types.PanelType.Monochrome:
                    return false;
                case DeviceInfoCapability.Types.PanelType.ColorMfpHat:
                    return false;
                case DeviceInfoCapability.Types.PanelType.Color:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public bool ShouldDisplayEmbossedCardMessage(string modelName)
        {
            return false;
        }

        public bool ShouldExclusiveCarrierSheetAndSpecifiedFucntion(string modelName)
        {
            return false;
        }

        public bool ShouldShowA5Print(string modelName)
        {
            return false;
        }

        public bool ShouldShowHalfLetterPrint(string modelName)
        {
            return false;
        }

        public bool SupportsA3AutoDuplexPrint(string modelName)
        {
            return false;
        }

        public bool SupportsGetUSBStatus(string modelName)
        {
            return false;
        }

        /// <summary>
        /// Push scan is on by default and is the only model rule here that returns true.
        /// </summary>
        public bool SupportsPushScan(string modelName)
        {
            return true;
        }

        // 015's IDeviceTableService asks these too; like the rules above they are fixed defaults (IsCds3 is IsCDS3).
        public bool IsCds3(string modelName) => IsCDS3(modelName);

        public bool IsSupportPowerDelivery(string modelName) => false;

        public bool SupportsMonitoring(string modelName) => false;

        public bool Is_FCL_FS(string modelName) => false;

        public bool Is_ELLe_Pro(string modelName) => false;

        public bool Is_ADS4_Middle(string modelName) => false;

        public bool Is_ADS4_High(string modelName) => false;

        public bool Is_BHS21_Mono(string modelName) => false;
    }

}
