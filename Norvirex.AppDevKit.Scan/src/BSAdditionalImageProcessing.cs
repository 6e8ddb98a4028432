using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>BSAdditionalImageProcessing library</summary>
    public class BsAdditionalImageProcessing
    {
        /// <summary>The direction of the string</summary>
        public enum CharacterDirection
        {
            /// <summary>No rotation</summary>
            NoRotate,
            /// <summary>45 CW</summary>
            Rotate_CW_45degrees,
            /// <summary>45 CCW</summary>
            Rotate_CCW_45degrees,
            /// <summary>90 CW</summary>
            Rotate_CW_90degrees,
            /// <summary>90 CCW</summary>
            Rotate_CCW_90degrees,
            /// <summary>180</summary>
            Rotate_180degrees
        }

        /// <summary>Color.</summary>
        public struct Color
        {
            /// <summary>0-255</summary>
            public byte Red;
            /// <summary>0-255</summary>
            public byte Green;
            /// <summary>0-255</summary>
            public byte Blue;
        }

        /// <summary>Digital imprinter parameter</summary>
        public struct DigitalImprinterParam
        {
            /// <summary>The text.</summary>
            public IntPtr text; // const char8 *
            /// <summary>The horizontal position of the text.</summary>
            public Position position; // Position
            /// <summary>The offset of the coordinates when the position value is set to "custom".</summary>
            public Offset offset; // Offset
            /// <summary>The direction.</summary>
            public CharacterDirection direction; // CharacterDirection
            /// <summary>Specifies the font name used when creating text.</summary>
            public IntPtr fontName; // const char8 *
            /// <summary>Specifies the font size used when creating a text.</summary>
            public ushort fontPointSize; // uint16
            /// <summary>Specifies the font style used when creating a text.</summary>
            public Style fontStyle; // Style
            /// <summary>Specifies the color of the font used when creating a text.</summary>
            public Color textColor; // Color
            /// <summary>Specifies the transparency of the text string that was added as the background image when making a text string.</summary>
            /// <value>0 - 100</value>
            public byte transparency; // uint8
        }

        /// <summary>
        /// Result codes returned by the native imprinter; only NoErrors means the page was stamped,
        /// every other value is a failure.
        /// </summary>
        internal enum ErrorCode
        {
            NoErrors = 0,
            OtherFailure = 100,
            InvalidArgument = 101,
            InvalidParameters = 102
        }

        /// <summary>Offset</summary>
        public struct Offset
        {
            /// <summary>X</summary>
            /// <remarks>Point (0,0) is the upper left. </remarks>
            public uint x;

            /// <summary>Y</summary>
            /// <remarks>Point (0,0) is the upper left. </remarks>
            public uint y;
        }

        /// <summary>The horizontal position of the text.</summary>
        public enum Position
        {
            /// <summary>Top</summary>
            Top,
            /// <summary>Center</summary>
            Center,
            /// <summary>Bottom</summary>
            Bottom,
            /// <summary>Custom</summary>
            Custom
        }

        /// <summary>The font size used when creating a text.</summary>
        public enum Style
        {
            /// <summary>Regular style</summary>
            Standard,
            /// <summary>Bold specified</summary>
            Bold,
            /// <summary>Underline specified</summary>
            Underline
        }

        /// <summary>
        /// Loaded from the native library by file name with cdecl and ANSI strings; the struct
        /// layouts above must keep their field order to match the native side.
        /// </summary>
        [DllImport("BsAdditionalImageProcessing.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern ErrorCode ExecuteDigitalImprinter(IntPtr pixelPointer, uint width, uint height, uint widthBytes, byte bitsPerPixel,
            ref DigitalImprinterParam param);

    }
}
