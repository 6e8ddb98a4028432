/*
 * Holds a SerioErrorInfo that defaults to COMPLETE. IsSuccess is true only while it equals
 * COMPLETE, which ERR_INFO_NONE shares.
 */
namespace Elravo.Functions.ADK
{
    /*
     * IsSuccess() : true -> success, false -> failed
     */
    public class ErrorInfoEvent : SerioEventException
    {
        public SerioErrorInfo SerioErrorInfo { get; set; } = SerioErrorInfo.COMPLETE;

        public bool IsSuccess()
        {
            return SerioErrorInfo.Equals(SerioErrorInfo.COMPLETE);
        }
    }
}
