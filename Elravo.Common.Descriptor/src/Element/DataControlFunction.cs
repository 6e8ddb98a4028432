/*
 * Names data-control operations; upper-case members count 0 to 4, and later ones take explicit
 * values from 7 to 11.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum DataControlFunction
    {
        GET_PHONE_BOOK,
        GET_RECEIVED_FAX,
        CHANGE_RECEIVED_FAX_STATE,
        GET_PBX_SYMBOL,
        GET_PAUSE_SYMBOL,
        // Named by Elravo.ADK (037/048) and not held above
        Copy = 9,
        DocumentBox = 10,
        Fax = 7,
        Ifax = 8,
        Unspecified = 11,

    }
}
