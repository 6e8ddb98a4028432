/*
 * Names four kinds of key event, valued 0 through 3 in declaration order.
 */
namespace Elravo.Libraries.Common.Device
{
    public enum KeyEvent
    {
        Image,
        OCR,
        EMAIL,
        File
    }
}
