/*
 * Queries a device's black printing mode. The device info in the given container is converted for
 * the ADK layer and passed to a wrapper's asynchronous query, and the wrapper's result is returned
 * unchanged. Any exception is logged as critical and is not rethrown, so callers get
 * default(QueryBlackPrintingModeParam) and must check for it.
 */
using System;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Google.ProtocolBuffers;
using Elravo.ADK;
using Elravo.ADK.Connector;
using Elravo.Common;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels;

namespace Elravo.Notifier.Wpf.Service
{
    public class BlackPrintingModeQueryService
    {
        public async Task<QueryBlackPrintingModeParam> QueryBlackPrintingModeAsync(DeviceContextContainer dc)
        {
            try
            {
                // Gets device information.
                ElravoDeviceInfoCapabilityToADKDeviceInfo elravoDeviceInfoCapabilityToAdkDeviceInfo
                    = new ElravoDeviceInfoCapabilityToADKDeviceInfo(dc.DeviceInfo);

                // Executes an asynchronous query for the black printing mode.
                ADKQueryBlackPrintingModeWrapper adkQueryBlackPrintingModeWrapper =
                    new ADKQueryBlackPrintingModeWrapper();

                // Awaiting inside the try means exceptions from the asynchronous query are caught
                // below, not only those from building the wrapper or converting the device info.
                QueryBlackPrintingModeParam result = await adkQueryBlackPrintingModeWrapper.QueryAsync(
                    elravoDeviceInfoCapabilityToAdkDeviceInfo.GetDeviceInfo());

                return result;
            }
            catch (Exception e)
            {
                // Outputs the log indicating that an exception occurred.
                LogOutput.LogWriteAsync(LogOutput.Event.ErrorMessageOutput,
                    "Exception in QueryBlackPrintingModeAsync.",
                    LogOutput.TypeCritical,
                    null,
                    LogOutput.ObjectContainer(e));
                // Failure is reported only through the log and this default value, so callers
                // cannot tell which step failed.
                return default(QueryBlackPrintingModeParam);
            }
        }
    }
}
