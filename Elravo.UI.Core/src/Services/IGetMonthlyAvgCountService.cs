/*
 * Contract for page-count figures per device: total page info as a string, uptime and monthly
 * average page count as ints, plus calls to start and set a timer.
 */
using Elravo.UI.Core.Log;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Monthly Average Count Service
    /// </summary>
    public interface IGetMonthlyAvgCountService
    {
        void StartGetTotalPageTimer();

        void SetGetTotalPageTimer();
        
        string GetTotalPageInfo(DeviceInfoCapability deviceInfo, MonthlyAvgCntParam param);

        int GetTotalUpTime(DeviceInfoCapability deviceInfo);

        int GetMonthlyAvgPageCount(DeviceInfoCapability deviceInfo);
    }
}
