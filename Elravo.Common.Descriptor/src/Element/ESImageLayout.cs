/*
 * Names three image layouts, valued 0 (L1IN1) to 2 (L4IN1).
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum ESImageLayout
    {
        L1IN1,
        L2IN1,
        L4IN1
    }
}
