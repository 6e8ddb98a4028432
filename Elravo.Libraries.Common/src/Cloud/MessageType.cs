/*
 * Has three outcomes, OK, ERROR and CANCEL; every other name is an alias that shares one of their
 * values.
 */
namespace Elravo.Libraries.Common.Cloud
{
    public enum MessageType
    {
        OK,
        ERROR,
        CANCEL,
        Success = OK,
        Failed = ERROR,
        Cancel = CANCEL,
        Canceled = CANCEL,
    }
}
