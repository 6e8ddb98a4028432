/*
 * Logged device setup method; value 2 is reserved, Unknown is 4.
 */
namespace Elravo.UI.Core.Log
{
    public enum SetupMethod
    {
        None = 0,
        Network = 1,
        Reserved2 = 2,
        USB = 3,
        Unknown = 4,
    }
}
