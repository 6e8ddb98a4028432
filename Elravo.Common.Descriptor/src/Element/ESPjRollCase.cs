/*
 * Three roll-case settings; PJ_ROLLCASE_OFF is 0, the default value.
 */
namespace Elravo.Common.Descriptor.Element
{
    public enum ESPjRollCase
    {
        PJ_ROLLCASE_OFF,
        PJ_ROLLCASE_ON,
        PJ_ROLLCASE_WITH_ANTICURL
    }
}
