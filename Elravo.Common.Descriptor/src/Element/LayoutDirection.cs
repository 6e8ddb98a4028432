/*
 * Names four layout directions valued 0 to 3, each also reachable by an alias.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum LayoutDirection
    {
        BOTTOM_THEN_RIGHT,
        RIGHT_THEN_BOTTOM,
        LEFT_THEN_BOTTOM,
        BOTTOM_THEN_LEFT,
        // Named by Elravo.ADK (037/048) and not held above
        DownLeft = BOTTOM_THEN_LEFT,
        /// <summary>
        /// DownRight is BOTTOM_THEN_RIGHT (0), not RIGHT_THEN_BOTTOM.
        /// </summary>
        DownRight = BOTTOM_THEN_RIGHT,
        LeftDown = LEFT_THEN_BOTTOM,
        RightDown = RIGHT_THEN_BOTTOM,

    }
}
