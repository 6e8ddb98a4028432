/*
 * Values start at 1, so the default value, zero, matches no named option.
 */
namespace Elravo.Functions.ADK
{
    public enum SerioUserOption
    {
        Yes = 1,
        No = 2,
        Continue = 3
    };
}
