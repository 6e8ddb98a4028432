using AppKit;
using CoreGraphics;
using System; 
using System.Globalization;

namespace Elravo.UI.Mac.Utils
{
    internal static class ColorUtil
    {
        /// <summary>
        /// 文字列より NSColor に変換する
        /// </summary>
        /// <returns>NSColor</returns>
        /// <param name="colorString">文字列</param>
        public static NSColor ConvertNSColorFromString(this String colorString)
        {
            // Expects "#AARRGGBB": the first character is skipped and alpha comes first. For
            // example, "#80FF0000" gives red with alpha 128/255 ≈ 0.5. Characters after the eighth
            // hex digit are ignored. Null, short or non-hex input is rethrown as ElravoAppException
            // carrying the input.
            try
            {
                int a = int.Parse(colorString.Substring(1, 2), NumberStyles.HexNumber);
                int r = int.Parse(colorString.Substring(3, 2), NumberStyles.HexNumber);
                int g = int.Parse(colorString.Substring(5, 2), NumberStyles.HexNumber);
                int b = int.Parse(colorString.Substring(7, 2), NumberStyles.HexNumber);

                return NSColor.FromRgba(r / 255.0f, g / 255.0f, b / 255.0f, a / 255.0f);
            }
            catch (Exception ex)
            {
                throw new ElravoAppException(
                    $"Parse Error. This input parameter is { (colorString ?? "null")}.",
                    ex);
            }
        }    
    }
}
