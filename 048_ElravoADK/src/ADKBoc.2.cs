/*
 * Exposes three BOC operations (registering a PIN, reading the enable status and reading the
 * status) by forwarding each call to a utility wrapper and translating the utility-layer results
 * into the Functions.ADK types. The constructor obtains the wrapper through RDI.Resolve and calls
 * CreateUtility before any other member can run, because the wrapper's forwarding methods need the
 * BocUtility that call creates. BocResultConverter holds one lookup table per enum. Any utility
 * value missing from its table becomes UndefinedError instead of an exception.
 * ADKBocUtilityWrapper passes every call straight to a BocUtility instance.
 */
using Elravo.ADK.Utility;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Utility;
using Elravo.Functions.ADK;
using System;
using System.Collections.Generic;

namespace Elravo.ADK
{
    public class ADKBoc : IADKBoc
    {
        /// <summary>
        /// Null only until the constructor finishes. The constructor either assigns it and creates
        /// the utility or throws, so no method on a constructed instance sees it unset.
        /// </summary>
        private IADKBocUtilityWrapper adkBocWrapper = null;

        /// <summary>
        /// Factoryを介してのみ呼ばれるコンストラクタ。
        /// </summary>
        /// <exception cref="Elravo.Common.Error.ElravoCoreException"/>
        public ADKBoc()
        {
            // Any failure while resolving or creating the utility is rethrown as
            // ElravoCoreException with the General/Resource/OutOfResources codes, whatever the
            // original type. Callers need to handle only that one type.
            try
            {
                adkBocWrapper = RDI.Resolve<IADKBocUtilityWrapper>();
                // This must precede any forwarding call. In ADKBocUtilityWrapper the BocUtility
                // field stays null until CreateUtility runs. If Resolve returned null, this line
                // would throw, and that is converted by the catch below like any other failure.
                adkBocWrapper.CreateUtility();
            }
            catch (Exception e)
            {
                // Elravo.Common.Error.ElravoCoreException を生成
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.General, MajorCode.Resource, MinorCode.OutOfResources);
            }
        }

        public Elravo.Functions.ADK.BocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin)
        {
            // The PIN bytes go to the wrapper unchanged. Only the returned AdkBocResult is mapped,
            // through resultDic.
            return BocResultConverter.ConvertToElravoCoreBocResult(adkBocWrapper.RegisterPin(devInfo, pin));
        }

        public Elravo.Functions.ADK.BocEnableResult GetBocEnableStatus(DeviceInfoCapability devInfo)
        {
            // The composite result is rebuilt with each part mapped on its own, so a known result
            // can be paired with an UndefinedError enable status.
            return BocResultConverter.ConvertToElravoCoreBocEnableResult(adkBocWrapper.GetBocEnableStatus(devInfo));
        }

        public Elravo.Functions.ADK.BocStatusResult GetBocStatus(DeviceInfoCapability devInfo)
        {
            return BocResultConverter.ConvertToElravoCoreBocStatusResult(adkBocWrapper.GetBocStatus(devInfo));
        }

        /// <summary>
        /// Translates utility-layer enums into Functions.ADK enums one to one by name. The three
        /// Convert methods for single values fall back to UndefinedError.
        /// </summary>
        internal static class BocResultConverter
        {
            /// <summary>
            /// Every entry maps a value to the member with the same name. A member added to the
            /// utility enum without an entry here reaches callers as UndefinedError.
            /// </summary>
            internal static Dictionary<Utility.AdkBocResult, Functions.ADK.BocResult> resultDic = new Dictionary<Utility.AdkBocResult, Functions.ADK.BocResult>()
            {
                { Utility.AdkBocResult.Complete , Functions.ADK.BocResult.Complete },
                { Utility.AdkBocResult.Error , Functions.ADK.BocResult.Error },
                { Utility.AdkBocResult.UndefinedError , Functions.ADK.BocResult.UndefinedError },
            };

            internal static Dictionary<Utility.AdkBocEnableStatus, Functions.ADK.BocEnableStatus> enableStatusDic = new Dictionary<Utility.AdkBocEnableStatus, Functions.ADK.BocEnableStatus>()
            {
                { Utility.AdkBocEnableStatus.Disable , Functions.ADK.BocEnableStatus.Disable },
                { Utility.AdkBocEnableStatus.Enable , Functions.ADK.BocEnableStatus.Enable },
                { Utility.AdkBocEnableStatus.UndefinedError , Functions.ADK.BocEnableStatus.UndefinedError },
            };

            internal static Dictionary<Utility.AdkBocStatus, Functions.ADK.BocStatus> statusDic = new Dictionary<Utility.AdkBocStatus, Functions.ADK.BocStatus>()
            {
                { Utility.AdkBocStatus.Initializing , Functions.ADK.BocStatus.Initializing },
                { Utility.AdkBocStatus.Unregistered , Functions.ADK.BocStatus.Unregistered },
                { Utility.AdkBocStatus.Registered , Functions.ADK.BocStatus.Registered },
                { Utility.AdkBocStatus.ConnectionErrorOnUnregistered , Functions.ADK.BocStatus.ConnectionErrorOnUnregistered },
                { Utility.AdkBocStatus.ConnectionErrorOnRegistered , Functions.ADK.BocStatus.ConnectionErrorOnRegistered },
                { Utility.AdkBocStatus.ClockError , Functions.ADK.BocStatus.ClockError },
                { Utility.AdkBocStatus.ExpirationError , Functions.ADK.BocStatus.ExpirationError },
                { Utility.AdkBocStatus.InternalErrorOnUnregistered , Functions.ADK.BocStatus.InternalErrorOnUnregistered },
                { Utility.AdkBocStatus.InternalErrorOnRegistered , Functions.ADK.BocStatus.InternalErrorOnRegistered },
                { Utility.AdkBocStatus.DnsErrorOnUnregistered , Functions.ADK.BocStatus.DnsErrorOnUnregistered },
                { Utility.AdkBocStatus.DnsErrorOnRegistered , Functions.ADK.BocStatus.DnsErrorOnRegistered },
                { Utility.AdkBocStatus.UndefinedError , Functions.ADK.BocStatus.UndefinedError },
            };

            /// <summary>
            /// Example: a utility result of (Complete, Enable) becomes new
            /// BocEnableResult(Complete, Enable). With (Complete, an unmapped status) it becomes
            /// (Complete, UndefinedError).
            /// </summary>
            internal static Functions.ADK.BocEnableResult ConvertToElravoCoreBocEnableResult(Utility.AdkBocEnableResult adkResult)
            {
                return new Functions.ADK.BocEnableResult(ConvertToElravoCoreBocResult(adkResult.BocResult), ConvertToElravoCoreBocEnableStatus(adkResult.BocEnableStatus));
            }

            internal static Functions.ADK.BocStatusResult ConvertToElravoCoreBocStatusResult(Utility.AdkBocStatusResult adkResult)
            {
                return new Functions.ADK.BocStatusResult(ConvertToElravoCoreBocResult(adkResult.BocResult), ConvertToElravoCoreBocStatus(adkResult.BocStatus));
            }

            internal static Functions.ADK.BocResult ConvertToElravoCoreBocResult(Utility.AdkBocResult adkResult)
            {
                Functions.ADK.BocResult result;
                // TryGetValue is used so that an unmapped value, such as an integer cast to the
                // enum, gives UndefinedError instead of throwing KeyNotFoundException.
                if (!resultDic.TryGetValue(adkResult, out result))
                    return Functions.ADK.BocResult.UndefinedError;

                return result;
            }

            internal static Functions.ADK.BocEnableStatus ConvertToElravoCoreBocEnableStatus(Utility.AdkBocEnableStatus adkEnableStatus)
            {
                Functions.ADK.BocEnableStatus result;
                if (!enableStatusDic.TryGetValue(adkEnableStatus, out result))
                    return Functions.ADK.BocEnableStatus.UndefinedError;

                return result;
            }

            internal static Functions.ADK.BocStatus ConvertToElravoCoreBocStatus(Utility.AdkBocStatus adkStatus)
            {
                Functions.ADK.BocStatus result;
                if (!statusDic.TryGetValue(adkStatus, out result))
                    return Functions.ADK.BocStatus.UndefinedError;

                return result;
            }
        }
    }

    /// <summary>
    /// Thin forwarder around BocUtility that ADKBoc obtains through RDI.Resolve. CreateUtility has
    /// to be called before the other three methods.
    /// </summary>
    public class ADKBocUtilityWrapper : IADKBocUtilityWrapper
    {
        private BocUtility bocUtility;

        public void CreateUtility()
        {
            // Each call replaces the previous BocUtility instance.
            bocUtility = new BocUtility();
        }

        public AdkBocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin)
        {
            return bocUtility.RegisterPin(devInfo, pin);
        }

        public AdkBocEnableResult GetBocEnableStatus(DeviceInfoCapability devInfo)
        {
            return bocUtility.GetBocEnableStatus(devInfo);
        }

        public AdkBocStatusResult GetBocStatus(DeviceInfoCapability devInfo)
        {
            return bocUtility.GetBocStatus(devInfo);
        }
    }
}
