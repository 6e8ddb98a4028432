// Query2 (written from its callers): status texts by status code.
using System;

namespace Norvirex.AppDevKit.Query2.ObroNo.CommonData
{
    public interface ILocalStatusMessage
    {
        String GetMessage(Int32 statusCode);

        StatusType GetStatusType(Int32 statusCode);
    }
}
