/*
 * Declares the Boc utility wrapper contract: one creation call plus three device-keyed operations
 * that register a PIN and query support and status, each returning its own result type.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.QueryBoc2.LibraryInterface;
using Norvirex.AppDevKit.UtilityBoc;
using BRAppDevKitQuery2;
using Elravo.ADK.Connector;
using Elravo.ADK.Converter;
using Elravo.ADK.Utility;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.ErrorException;
using Elravo.Functions.ADK;
using Elravo.Libraries.Common.Logging;
using Elravo.Libraries.Common.Threading;
using ADKCommon = Norvirex.AppDevKit.Common;
using ElravoCommon = Elravo.Common.ErrorException;

namespace Elravo.ADK
{
    /// <summary>
    /// Every device call takes a DeviceInfoCapability, and the PIN goes in as a raw byte array.
    /// </summary>
    public interface IADKBocUtilityWrapper
    {
        void CreateUtility();
        AdkBocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin);
        AdkBocSupportResult GetBocSupport(DeviceInfoCapability devInfo);
        AdkBocStatusResult GetBocStatus(DeviceInfoCapability devInfo);
    }
}
