using System;
using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Utils
{
    static class BundleResourceUtils
    {
        [Obsolete("やむを得ない場合を除いてAsset Catalogを使う")]
        internal static string PngPath(string pngFileNameWithoutExtension, string subDirectory)
        {
            // Only the @2x PNG is looked up; the result is null when that variant is missing.
            return NSBundle.MainBundle.PathForResource(pngFileNameWithoutExtension + "@2x", "png", subDirectory);
        }

        public static string ResourcePath()
        {
            return NSBundle.MainBundle.ResourcePath;
        }

    }
}
