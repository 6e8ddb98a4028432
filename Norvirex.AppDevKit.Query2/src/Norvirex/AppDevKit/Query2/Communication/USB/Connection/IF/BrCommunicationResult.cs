/*
 * Result codes for USB communication; NoError is zero, and every other value, positive or
 * negative, names a distinct failure.
 */
namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF
{
    /// <summary>
    /// 通信結果
    /// </summary>
    public enum BrCommunicationResult
    {
        /// <summary>
        /// The only code that carries no error.
        /// </summary>
        NoError = 0,
        ErrorExcludedByOtherCommunication = 1,
        Error_FailedCommunication = 2,
        ErrorExcludedByForcedClose = 3,
        ErrorOutOfResources = 4,
        ErrorInvalidParam = 5,
        OtherError = -1,
        ErrorClosedState = -2,
        ErrorTimeout = -3,
        Error_Qustion = -4,
    }
}
