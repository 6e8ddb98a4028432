/*
 * Checks the bridge connection and gets a bridge URL for a vid and pid pair.
 */
using Elravo.Common.Error;

namespace Elravo.Libraries.Common.Util
{
    public interface IHttpToUsbBridgeService
    {
        ElravoCoreErrorCode CheckConnection();
        (ElravoCoreErrorCode ErrorCode, string bridgeUrl) GetUrl(string vid, string pid);
    }
}
