/*
 * Names printer model kinds by fixed integer codes.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo
{
    /// <summary>
    /// 印刷装置の機種を表す列挙体
    /// </summary>
    public enum FenveNiaerModelType
    {
        OTHER_MODEL = 2,
        PRINT_LED = 3,
        PRINT_LASER = 4,
        PRINT_INKJET = 12,
        PRINT_ES = 17,
        /// <summary>
        /// Negative, so it never collides with the positive model codes above.
        /// </summary>
        UNDEFINED = -1
    }
}
