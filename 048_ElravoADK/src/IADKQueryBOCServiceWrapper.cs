/*
 * Declares the Boc query wrapper contract for a device's log status: setting takes one bool and
 * returns a success flag, while reading returns an enabled flag per BocMibType.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.QueryBoc2.LibraryInterface;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.ErrorException;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK.QueryBoc;
using System.Collections.Generic;
using Elravo.ADK.Connector;
using Elravo.ADK.Converter;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Device.Capability;
using Elravo.Libraries.Common.Threading;
using Elravo.ADK.Utility;
using ADKCommon = Norvirex.AppDevKit.Common;
using ADKQuery = Norvirex.AppDevKit.QueryBoc2;
using Elravo.Functions.ADK;

namespace Elravo.ADK
{
    public interface IADKQueryBOCServiceWrapper
    {
        bool SetBocLogStatus(DeviceInfo devInfo, bool logStatus);
        /// <summary>
        /// Named tuple elements let callers read mibType and isEnabled directly from each entry.
        /// </summary>
        List<(BocMibType mibType, bool isEnabled)> GetBocLogStatus(DeviceInfo devInfo);
    }
}
