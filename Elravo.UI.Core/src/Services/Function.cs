/*
 * Function identifiers. None is 10 by position, and AccountSettingDevice and UNKNOWN are fixed at
 * 11 and 12.
 */
namespace Elravo.UI.Core.Services
{
    public enum Function
    {
        Print,
        Scan,
        Copy,
        Fax,
        Status,
        EWS,
        BOCLog,
        SubscriptionService,
        BasketIn,
        BPlus,
        None,
        AccountSettingDevice = 11,
        UNKNOWN = 12,
    }
}
