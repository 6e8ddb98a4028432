/*
 * Turns a device-library BrFaxEntry into a FaxRxInfo.
 */
using System;

using Norvirex.DataControl;

namespace Norvirex.AppDevKit.DataControl
{
    internal static class ExtendFaxEntry 
    {
        internal static FaxRxInfo ConvertToDataControlFaxRxInfo(this BrFaxEntry faxEntry)
        {
            // A null caller id becomes an empty string and a null update time becomes DateTime's
            // default value. The ID and page count are copied as returned.
            return new FaxRxInfo
                {
                    ID = faxEntry.getImageId(),
                    CallerNumber = faxEntry.getCallerId() ?? "",
                    UpdatedTime = faxEntry.getUpdatedTime() ?? new DateTime(),
                    TotalPageCounts = faxEntry.getTotalPages(),
                    IsRead = faxEntry.getRead().ConvertToDataControlFaxIsRead()
                };
        }
    }
}
