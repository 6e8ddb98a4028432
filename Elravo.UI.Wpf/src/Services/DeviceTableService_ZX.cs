/*
 * Answers capability questions for one brand's models. Supports checks a fixed table of full model
 * names carrying the brand prefix, unless a feature setting allows every device. Most other checks
 * ask whether any entry of a model-family set occurs in the name as a case-insensitive substring.
 * Every family set here is empty, so those checks return false (true for SupportsPushScan), and
 * the panel type alone decides ShouldDisableTwoinoneScanForPushScan. Because an empty set never
 * runs its lambda, checks without a null guard still return normally for a null name.
 */
using Elravo.UI.Core.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Device;
namespace Elravo.UI.Wpf.Services
{
    public class DeviceTableService_ZX : IDeviceTableService
    {
        /// <summary>
        /// An instance set, unlike the other family sets, and empty; it feeds the USB status,
        /// embossed card and exclusivity checks.
        /// </summary>
        private readonly HashSet<string> MDS3Models = new HashSet<string>();

        /// <summary>
        /// Exact, case-insensitive matching on the full prefixed name; "M3" matches only as
        /// "BRARORIA M3", never as a substring of another model.
        /// </summary>
        private static readonly HashSet<string> deviceTable = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "BRARORIA MC2600DNW",
            "BRARORIA M3",
            "BRARORIA M3 Pro",
            "BRARORIA M3470DNW",
            "BRARORIA M3 Plus",
            "BRARORIA T3",
            "BRARORIA M3 Ultra",
            "BRARORIA M3470DNWA",
        };
        /// <summary>
        /// Ends with a space, so a bare name such as "M3" becomes "BRARORIA M3" before lookup.
        /// </summary>
        private static readonly string prefix = "BRARORIA ";

        private static readonly HashSet<string> CDS2Models = new HashSet<string>
        {
        };
        private static readonly HashSet<string> ADS2Models = new HashSet<string>
        {
        };
        private static readonly HashSet<string> ADS3Models = new HashSet<string>
        {
        };
        private static readonly HashSet<string> ADS4Models = new HashSet<string>
        {
        };
        private static readonly HashSet<string> A3AutoDuplexPrintModels = new HashSet<string>();
        private static readonly HashSet<string> A5PrintModels = new HashSet<string>();
        private static readonly HashSet<string> AutoFixedScanModels = new HashSet<string>();
        private static readonly HashSet<string> HalfLetterPrintModels = new HashSet<string>();
        /// <summary>
        /// Returns true for any name when CanSelectAllDevice is set; otherwise the name must be
        /// non-null. StartsWith is case-sensitive, so only a name already starting with the exact
        /// prefix is looked up unchanged. For example, "M3 Pro" is tried as "BRARORIA M3 Pro" and
        /// matches, while "M3 Max" is not in the table and gives false.
        /// </summary>
        public bool Supports(string modelName)
        {
            if (ApplicationService.Instance.FeatureCustomizeSetting.CanSelectAllDevice)
            {
                return true;
            }


            if (modelName.StartsWith(prefix))
            {
                return deviceTable.Contains(modelName);
            }
            else
            {
                return deviceTable.Contains(prefix + modelName);
            }
        }

        /// <summary>
        /// True if the name contains an entry of CDS2, MDS3 or ADS4. All three are empty, so the
        /// result is false.
        /// </summary>
        public bool SupportsGetUSBStatus(string modelName)
        {
            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            if (MDS3Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            if (ADS4Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An inverted check: true unless the name contains an ADS3 entry. With ADS3 empty, every
        /// name gets true.
        /// </summary>
        public bool SupportsPushScan(string modelName)
        {
            if (ADS3Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null name gives false; otherwise the result is true only for a CDS2 substring match.
        /// </summary>
        public bool ShouldDisableCarrieSheetMode(string modelName)
        {
            if (modelName == null)
            {
                return false;
            }
            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            return false;
        }

        public bool ShouldDisplayEmbossedCardMessage(string modelName)
        {
            // With a null name the lifted comparison on the nullable IndexOf result evaluates to
            // false, so no match is found.
            if (MDS3Models.Any(e => modelName?.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides by panel type. LED panels always disable two-in-one scan, while Smart panels and
        /// unknown or null input never do. LCD panels do so only when the model name contains an
        /// entry of the local list, which is empty, so LCD also gives false.
        /// </summary>
        public bool ShouldDisableTwoinoneScanForPushScan(DeviceInfoCapability deviceInfoCapability)
        {
            List<string> _disabledTwoinoneScanDevices = new List<string>
            {
            };
            switch (deviceInfoCapability?.PanelType)
            {
                case DeviceInfoCapability.Types.PanelType.Lcd:
                    foreach (string device in _disabledTwoinoneScanDevices)
                    {
                        // A case-insensitive substring check made by upper-casing both sides;
                        // ModelName must be non-null once the list has entries.
                        if (deviceInfoCapability.ModelName.ToUpper().Contains(device.ToUpper()))
                        {
                            return true;
                        }
                    }
                    return false;
                case DeviceInfoCapability.Types.PanelType.Smart:
                    {
                        return false;
                    }
                case DeviceInfoCapability.Types.PanelType.LED:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Same rule as ShouldDisableCarrieSheetMode: null gives false, otherwise the result is a
        /// CDS2 substring match.
        /// </summary>
        public bool ShouldDisableContinuousScan(string modelName)
        {
            if (modelName == null)
            {
                return false;
            }
            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches against A3AutoDuplexPrintModels, which is empty, so every name gives false.
        /// </summary>
        public bool SupportsA3AutoDuplexPrint(string modelName)
        {
            if (modelName == null)
            {
                return false;
            }
            if (A3AutoDuplexPrintModels.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses AutoFixedScanModels, an empty set, so the answer is false.
        /// </summary>
        public bool ShouldDisableLetterLegalMixMode(string modelName)
        {
            if (modelName == null)
            {
                return false;
            }
            if (AutoFixedScanModels.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Has no null guard, but with ADS4 empty the lambda never runs, so null also yields false.
        /// </summary>
        public bool IsADS4(string modelName)
        {
            if (ADS4Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True if the name contains an entry from CDS2, ADS2 or MDS3.
        /// </summary>
        public bool ShouldExclusiveCarrierSheetAndSpecifiedFucntion(string modelName)
        {
            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            if (ADS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            if (MDS3Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks A5PrintModels; null and every other name give false while the set is empty.
        /// </summary>
        public bool ShouldShowA5Print(string modelName)
        {
            if (modelName == null)
            {
                return false;
            }
            if (A5PrintModels.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks HalfLetterPrintModels, which is empty, with the same null handling as the other
        /// print checks.
        /// </summary>
        public bool ShouldShowHalfLetterPrint(string modelName)
        {
            if (modelName == null)
            {
                return false;
            }
            if (HalfLetterPrintModels.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return true;
            }
            return false;
        }
            // Model families that IDeviceTableService asks about and this table lacked: like the other family tables of
        // this brand (CDS2, ADS2, ADS3, ADS4), none of its models belongs to them.
        private static readonly HashSet<string> NoModels = new HashSet<string>();

        /// <summary>
        /// Exact Contains on an empty set, so each of these family checks returns false for every
        /// name, including null.
        /// </summary>
        public bool IsCds3(string modelName) => NoModels.Contains(modelName);

        public bool IsCDS2(string modelName) => NoModels.Contains(modelName);

        public bool IsSupportPowerDelivery(string modelName) => NoModels.Contains(modelName);

        public bool Is_ADS4_High(string modelName) => NoModels.Contains(modelName);

        public bool Is_ADS4_Middle(string modelName) => NoModels.Contains(modelName);

        public bool Is_BHS21_Mono(string modelName) => NoModels.Contains(modelName);

        public bool Is_ELLe_Pro(string modelName) => NoModels.Contains(modelName);

        public bool Is_FCL_FS(string modelName) => NoModels.Contains(modelName);

        /// <summary>The status monitor watches the models this table supports.</summary>
        public bool SupportsMonitoring(string modelName) => Supports(modelName);
}
}
