// Stands in for Xamarin.Mac's AppKit drawing values (NSColor, NSImage, NSFont, NSAppearance, NSShadow): they hold their values, nothing is drawn.
using System;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    /// <summary>
    /// Colors, fonts and appearances here are plain values built from fixed numbers. Every color
    /// reports sRGB and converts to itself, and system and semantic colors are constants that never
    /// follow the appearance. Font metrics are fixed fractions of the point size, with no font
    /// files read. Set and SetFill do nothing.
    /// </summary>
    public class NSColor : NSObject
    {
        protected NSColor(NFloat red, NFloat green, NFloat blue, NFloat alpha)
        {
            RedComponent = red;
            GreenComponent = green;
            BlueComponent = blue;
            AlphaComponent = alpha;
        }

        public NFloat RedComponent { get; }
        public NFloat GreenComponent { get; }
        public NFloat BlueComponent { get; }
        public NFloat AlphaComponent { get; }
        public NSColorSpace ColorSpace => NSColorSpace.SRGBColorSpace;
        public CGColor CGColor => new CGColor(RedComponent, GreenComponent, BlueComponent, AlphaComponent);

        public static NSColor FromRgba(NFloat red, NFloat green, NFloat blue, NFloat alpha) => new NSColor(red, green, blue, alpha);
        public static NSColor FromRgba(int red, int green, int blue, int alpha) => new NSColor(red / 255f, green / 255f, blue / 255f, alpha / 255f);
        public static NSColor FromRgb(NFloat red, NFloat green, NFloat blue) => new NSColor(red, green, blue, 1);
        public static NSColor FromRgb(int red, int green, int blue) => FromRgba(red, green, blue, 255);
        public static NSColor FromSrgb(NFloat red, NFloat green, NFloat blue, NFloat alpha) => new NSColor(red, green, blue, alpha);
        public static NSColor FromCalibratedRgba(NFloat red, NFloat green, NFloat blue, NFloat alpha) => new NSColor(red, green, blue, alpha);
        public static NSColor FromCalibratedRgb(NFloat red, NFloat green, NFloat blue) => new NSColor(red, green, blue, 1);
        public static NSColor FromDeviceRgba(NFloat red, NFloat green, NFloat blue, NFloat alpha) => new NSColor(red, green, blue, alpha);
        public static NSColor FromWhite(NFloat white, NFloat alpha) => new NSColor(white, white, white, alpha);
        public static NSColor FromCalibratedWhite(NFloat white, NFloat alpha) => new NSColor(white, white, white, alpha);
        public static NSColor FromCGColor(CGColor color) => color == null ? null : new NSColor(color.Components[0], color.Components[1], color.Components[2], color.Alpha);
        /// <summary>
        /// Always null here, even for a name the app defines. AppKit looks the name up in the asset
        /// catalogs.
        /// </summary>
        public static NSColor FromName(string name) => null;

        public NSColor ColorWithAlphaComponent(NFloat alpha) => new NSColor(RedComponent, GreenComponent, BlueComponent, alpha);
        /// <summary>
        /// Returns the same color with no conversion, whichever space is asked for.
        /// </summary>
        public NSColor UsingColorSpace(NSColorSpace space) => this;
        public NSColor BlendedColor(NFloat fraction, NSColor color) => new NSColor(
            RedComponent + (color.RedComponent - RedComponent) * fraction, GreenComponent + (color.GreenComponent - GreenComponent) * fraction,
            BlueComponent + (color.BlueComponent - BlueComponent) * fraction, AlphaComponent + (color.AlphaComponent - AlphaComponent) * fraction);
        public void GetRgba(out NFloat red, out NFloat green, out NFloat blue, out NFloat alpha)
        {
            red = RedComponent;
            green = GreenComponent;
            blue = BlueComponent;
            alpha = AlphaComponent;
        }
        public virtual void Set() { }
        public virtual void SetFill() { }
        public virtual void SetStroke() { }

        /// <summary>
        /// All colors below are fixed values that stay the same in dark mode and do not follow the
        /// user's accent color, unlike AppKit's dynamic system colors.
        /// </summary>
        public static NSColor Clear => FromRgba(0, 0, 0, 0);
        public static NSColor Black => FromRgb(0, 0, 0);
        public static NSColor White => FromRgb(1, 1, 1);
        public static NSColor Red => FromRgb(1, 0, 0);
        public static NSColor Green => FromRgb(0, 1, 0);
        public static NSColor Blue => FromRgb(0, 0, 1);
        public static NSColor Gray => FromWhite(0.5f, 1);
        public static NSColor LightGray => FromWhite(2f / 3, 1);
        public static NSColor DarkGray => FromWhite(1f / 3, 1);
        public static NSColor Orange => FromRgb(1, 0.5f, 0);
        public static NSColor Yellow => FromRgb(1, 1, 0);
        public static NSColor ControlText => Black;
        public static NSColor DisabledControlText => Gray;
        public static NSColor LabelColor => Black;
        public static NSColor SecondaryLabelColor => Gray;
        public static NSColor TertiaryLabelColor => LightGray;
        public static NSColor TextColor => Black;
        public static NSColor TextBackground => White;
        public static NSColor WindowBackground => FromWhite(0.93f, 1);
        public static NSColor ControlBackground => White;
        public static NSColor Control => FromWhite(0.93f, 1);
        public static NSColor SelectedControl => FromRgb(0.7f, 0.84f, 1);
        public static NSColor SelectedContentBackground => FromRgb(0, 0.39f, 0.88f);
        public static NSColor SelectedTextBackground => FromRgb(0.7f, 0.84f, 1);
        public static NSColor AlternateSelectedControl => FromRgb(0, 0.39f, 0.88f);
        public static NSColor Highlight => White;
        public static NSColor GridColor => FromWhite(0.8f, 1);
        public static NSColor SeparatorColor => FromWhite(0, 0.1f);
        public static NSColor SystemBlueColor => FromRgb(0, 0.48f, 1);
        public static NSColor SystemRedColor => FromRgb(1, 0.23f, 0.19f);
        public static NSColor ControlAccentColor => SystemBlueColor;
        public static NSColor KeyboardFocusIndicator => SystemBlueColor;
        public static NSColor LinkColor => SystemBlueColor;
        public static NSColor Text => Black;
        public static NSColor Label => Black;
        public static NSColor WindowFrame => FromWhite(0.67f, 1);
        public static NSColor Shadow => Black;
        public static NSColor AlternateSelectedControlText => White;
    }

    public class NSColorSpace : NSObject
    {
        public static NSColorSpace SRGBColorSpace { get; } = new NSColorSpace();
        public static NSColorSpace DeviceRGBColorSpace { get; } = new NSColorSpace();
        public static NSColorSpace GenericRGBColorSpace { get; } = new NSColorSpace();
        public CGColorSpace ColorSpace => CGColorSpace.CreateSrgb();
    }

    public class NSFont : NSObject
    {
        protected NSFont(string name, NFloat size)
        {
            FontName = name;
            PointSize = size;
        }

        public string FontName { get; }
        public string FamilyName => FontName;
        public string DisplayName => FontName;
        public NFloat PointSize { get; }
        /// <summary>
        /// These metrics are fractions of the size rather than the font's own, so a 13-point font
        /// gives an ascender of 10.4, a descender of -2.6 and a line height of 15.6.
        /// </summary>
        public NFloat Ascender => PointSize * 0.8f;
        public NFloat Descender => -PointSize * 0.2f;
        public NFloat LineHeight => PointSize * 1.2f;
        public NFloat CapHeight => PointSize * 0.7f;
        public NFloat XHeight => PointSize * 0.5f;
        public NSFontDescriptor FontDescriptor => new NSFontDescriptor();

        /// <summary>
        /// Never null, even for a name that is not installed, and the family and display names just
        /// repeat this name. AppKit returns null for an unknown font.
        /// </summary>
        public static NSFont FromFontName(string fontName, NFloat fontSize) => new NSFont(fontName, fontSize);
        public static NSFont SystemFontOfSize(NFloat fontSize) => new NSFont(".AppleSystemUIFont", fontSize);
        /// <summary>
        /// weight is ignored, so every weight gives the regular system font.
        /// </summary>
        public static NSFont SystemFontOfSize(NFloat fontSize, NFloat weight) => new NSFont(".AppleSystemUIFont", fontSize);
        public static NSFont BoldSystemFontOfSize(NFloat fontSize) => new NSFont(".AppleSystemUIFontBold", fontSize);
        public static NSFont LabelFontOfSize(NFloat fontSize) => SystemFontOfSize(fontSize);
        public static NSFont UserFontOfSize(NFloat fontSize) => SystemFontOfSize(fontSize);
        public static NSFont MonospacedDigitSystemFontOfSize(NFloat fontSize, NFloat weight) => SystemFontOfSize(fontSize);
        public static NSFont FromDescription(NSFontDescriptor fontDescriptor, NFloat fontSize) => SystemFontOfSize(fontSize);
        public static NFloat SystemFontSize => 13;
        public static NFloat SmallSystemFontSize => 11;
        public static NFloat LabelFontSize => 10;
    }

    public class NSFontDescriptor : NSObject
    {
    }

    public class NSFontManager : NSObject
    {
        public static NSFontManager SharedFontManager { get; } = new NSFontManager();
        /// <summary>
        /// Trait conversion returns the font unchanged, and no installed families are listed.
        /// </summary>
        public NSFont ConvertFont(NSFont fontObj, NSFontTraitMask trait) => fontObj;
        public NSFont FontWithFamily(string family, NSFontTraitMask traits, nint weight, NFloat size) => NSFont.FromFontName(family, size);
        public string[] AvailableFontFamilies => new string[0];
    }

    [Flags]
    public enum NSFontTraitMask : ulong
    {
        Italic = 1,
        Bold = 2,
        Unbold = 4,
        NonStandardCharacterSet = 8,
        Narrow = 16,
        Expanded = 32,
        Condensed = 64,
        SmallCaps = 128,
        Poster = 256,
        Compressed = 512,
        FixedPitch = 1024,
        Unitalic = 1 << 24,
    }

    public class NSAppearance : NSObject
    {
        NSAppearance(string name) { Name = name; }

        public string Name { get; }
        public static NSAppearance CurrentAppearance { get; set; } = new NSAppearance(NameAqua);
        public static NSAppearance GetAppearance(NSString name) => new NSAppearance(name);
        /// <summary>
        /// Only an exact name in the list matches, and otherwise the result is null.
        /// CurrentAppearance stays Aqua unless it is set.
        /// </summary>
        public string FindBestMatch(string[] appearances) => Array.IndexOf(appearances, Name) >= 0 ? Name : null;

        public const string NameAqua = "NSAppearanceNameAqua";
        public const string NameDarkAqua = "NSAppearanceNameDarkAqua";
        public const string NameVibrantLight = "NSAppearanceNameVibrantLight";
        public const string NameVibrantDark = "NSAppearanceNameVibrantDark";
    }

    public class NSShadow : NSObject
    {
        public NSColor ShadowColor { get; set; }
        public CGSize ShadowOffset { get; set; }
        public NFloat ShadowBlurRadius { get; set; }
        public void Set() { }
    }
}
