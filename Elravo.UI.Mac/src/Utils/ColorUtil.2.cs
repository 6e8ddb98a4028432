/*
 * Converts a #AARRGGBB colour string into an NSColor, scaling each two-digit hex channel from
 * 0–255 to 0–1.
 */
using System.Globalization;
using AppKit;

namespace Elravo.UI.Mac.Utils
{
    static class ColorUtil
    {
        public static NSColor ConvertNSColorFromString(string colorString)
        {
            try
            {
                // Characters 1–2 are alpha, 3–4 red, 5–6 green and 7–8 blue; the first character
                // is skipped whatever it is, and anything past index 8 is ignored. For #80FF0000
                // this gives red 1, green 0, blue 0 and alpha 128/255 ≈ 0.5.
                var alpha = int.Parse(colorString.Substring(1, 2), NumberStyles.HexNumber);
                var red = int.Parse(colorString.Substring(3, 2), NumberStyles.HexNumber);
                var green = int.Parse(colorString.Substring(5, 2), NumberStyles.HexNumber);
                var blue = int.Parse(colorString.Substring(7, 2), NumberStyles.HexNumber);

                return NSColor.FromRgba(red / 255.0f, green / 255.0f, blue / 255.0f, alpha / 255.0f);
            }
            catch (System.Exception e)
            {
                // Every parse failure, null input included, is rethrown as ElravoAppException with
                // the input in the message.
                throw new ElravoAppException(string.Format("Parse Error. This input parameter is {0}.", colorString ?? "null"), e);
            }
        }
    }
}
