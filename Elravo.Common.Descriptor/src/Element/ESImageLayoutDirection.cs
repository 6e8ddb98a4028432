/*
 * Names four layout directions, valued 0 to 3 in declared order.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum ESImageLayoutDirection
    {
        BOTTOM_THEN_RIGHT,
        RIGHT_THEN_BOTTOM,
        LEFT_THEN_BOTTOM,
        BOTTOM_THEN_LEFT
    }
}
