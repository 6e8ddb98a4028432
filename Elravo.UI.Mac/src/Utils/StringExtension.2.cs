/*
 * Provides an extension method that wraps a .NET string in a new Foundation NSString.
 */
using Foundation;

namespace Elravo.UI.Mac.Utils
{
    static class StringExtension
    {
        public static NSString ToNSString(this string str)
        {
            return new NSString(str);
        }
    }
}
