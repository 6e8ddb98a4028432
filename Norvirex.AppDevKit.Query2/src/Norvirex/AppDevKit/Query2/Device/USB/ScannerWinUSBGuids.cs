// Query2 (written from its callers): WinUSB device interface classes of document scanners.
using System;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
    public static class ScannerWinUSBGuids
    {
        /// <summary>
        /// The interface class the document scanners of the Fit model line register.
        /// </summary>
        public static readonly Guid FitModelWinUSBGuid = new Guid("6FDE7521-1B65-48D2-AD51-E0F5B6E3C7D1");
    }
}
