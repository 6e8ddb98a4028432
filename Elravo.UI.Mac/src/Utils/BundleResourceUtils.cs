/*
 * Returns file-system paths into the app's main bundle. One method looks up the "@2x" PNG variant
 * of a named image, and the other returns the bundle's resource folder.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using System;

namespace Elravo.UI.Mac.Utils
{
    internal static class BundleResourceUtils
    {
        [Obsolete("やむを得ない場合を除いてAsset Catalogを使う")]
        internal static String PngPath(string pngFileNameWithoutExtension, string subDirectory)
        {
            return NSBundle.MainBundle.PathForResource(pngFileNameWithoutExtension + "@2x", "png", subDirectory);
        }

        public static string ResourcePath()
        {
            return NSBundle.MainBundle.ResourcePath;
        }
    }
}
