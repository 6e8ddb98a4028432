/*
 * Scan states valued 0 to 5, from STANDBY through ALLEND.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum SCANAPISTATUS
    {
        STANDBY,
        WAITINGNEXTPAGE,
        RECEIVING,
        XFERREADY,
        WAITINGDOCUMENTINSERTION,
        ALLEND,
    }
}
