/*
 * Checks a list of firmware entries for updates through the given proxy. It takes an inspect-mode
 * flag and a cancellation token.
 */
using Elravo.Common.Device;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Device
{
    public interface IUpdateCheck
    {
        Task<List<FirmwareVersionUpdateInfo>> CheckFirmwareUpdate(List<FirmwareInfo> list, bool inspectMode, IWebProxy proxy, CancellationToken token);
    }
}
