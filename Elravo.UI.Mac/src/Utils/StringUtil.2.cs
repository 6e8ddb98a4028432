/*
 * Holds one shared read-only separator string, a colon followed by a space.
 */
namespace Elravo.UI.Mac.Utils
{
    public static class StringUtil
    {
        public static readonly string ColonAndSpace = ": "; 
    }
}
