using System;
using System.Runtime.InteropServices;
using Elravo.Common.Error;

namespace Elravo.Libraries.Common.Imprinter
{
    /// <summary>
    /// The native entry point takes the pixel buffer as a raw pointer and the parameters by ref, so
    /// the buffer must stay valid and pinned for the whole call.
    /// </summary>
    public class BsAdditionalImageProcessing
    {
        /// <summary>
        /// Field order and types mirror the native struct. Reordering or resizing a field shifts
        /// every field after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct DigitalImprinterParam
        {
            /// <summary>
            /// Strings travel as raw pointers, so the caller allocates them (for example with
            /// Marshal.StringToHGlobalAnsi), keeps them alive through the call and frees them
            /// afterwards.
            /// </summary>
            public IntPtr text;                // [入力] 文字列。
            public Position position;          // [入力] 文字列描画位置。
            public Offset offset;              // [入力] positionが"カスタム位置"の場合の座標。
                                               //        左上が原点。(0, 0)は画像の左上。ここから、文字の描かれている矩形の左上までの距離を指定する｡
            public CharacterDirection direction; // [入力] 文字列の方向。
            public IntPtr fontName;            // [入力] フォント名。(例:"MS ゴシック")フォント名 | GDIで使われているものと同一。
            /// <summary>
            /// At 300 DPI, a 12-point font is 12/72 inch, which is 50 pixels high.
            /// </summary>
            public ushort fontPointSize;       // [入力] フォントサイズ。単位はポイント（1ポイント = 1/72インチ = 約 0.3528 mm）
            public Style fontStyle;            // [入力] フォントスタイル。
            public Color textColor;            // [入力] 文字の色。
            public byte transparency;          // [入力] 文字背景透明気。0-255 0は透明、255は不透明。 
        }

        /// <summary>
        /// 文字列の回転方向です。
        /// 回転の中心は、文字列の始点です。
        /// </summary>
        public enum CharacterDirection
        {
            /// <summary>
            /// 回転させません。横書きです。
            /// </summary>
            NoRotate,

            /// <summary>
            /// 時計周りに45度回転
            /// </summary>
            Rotate_CW_45degrees,

            /// <summary>
            /// 反時計周りに45度回転
            /// </summary>
            Rotate_CCW_45degrees,

            /// <summary>
            /// 時計周りに90度回転
            /// </summary>
            Rotate_CW_90degrees,

            /// <summary>
            /// 反時計周りに90度回転
            /// </summary>
            Rotate_CCW_90degrees,

            /// <summary>
            /// 180度回転
            /// </summary>
            Rotate_180degrees
        }

        /// <summary>
        /// The byte order Red, Green, Blue must match the native color struct.
        /// </summary>
        public struct Color
        {
            public byte Red;
            public byte Green;
            public byte Blue;
        }

        /// <summary>
        /// The result comes back as a 32-bit value. A code the native side returns beyond these
        /// arrives as an unnamed enum value.
        /// </summary>
        public enum ErrorCode : Int32
        {
            NoErrors = 0,          // 成功
            OtherFailure = 100,    // 失敗(原因不明)
            InvalidArgument = 101, // 入力が不適切   
            InvalidParameters = 102, //パラメータが不適切
        }

        public struct Offset
        {
            /// <summary>
            /// The coordinates are unsigned, so a custom position cannot lie left of or above the
            /// image origin.
            /// </summary>
            public uint x; //x座標
            public uint y; //y座標
        }


        // 描画位置設定
        public enum Position : int
        {
            /// <summary>
            /// This is passed as int, and the native side relies on the values 0 to 3 in this
            /// order.
            /// </summary>
            Top = 0,    // 座標(0,0)の位置から設定
            Center,     // 画像の中央
            Bottom,     // 座標(0,height)の位置
            Custom,     // 座標(x, y)を指定
            TopCenter,
            BottomCenter
        }


        /// <summary>
        /// 文字列のスタイルです。
        /// </summary>
        public enum Style
        {
            /// <summary>
            /// 通常
            /// </summary>
            Standard,

            /// <summary>
            /// 太字
            /// </summary>
            Bold,

            /// <summary>
            /// 底線
            /// </summary>
            Underline,

            Italic
        }

        // DLLの関数定義
        [DllImport("BsAdditionalImageProcessing.dll", EntryPoint = "ExecuteDigitalImprinter", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern ErrorCode ExecuteDigitalImprinter(IntPtr pixelPointer, uint width, uint height,
            uint widthBytes, byte bitsPerPixel, ref DigitalImprinterParam param);
    }
}
