/*
 * Holds one barcode read result: its symbology, its bounding rectangle and its decoded text, all
 * fixed at construction because no public setter is exposed.
 */
using System;
namespace Elravo.Libraries.Common.Reader
{
    /// <summary>
    /// バーコード情報。
    /// </summary>
    public class BarcodeInfo
    {
        /// <summary>
        /// 矩形情報。
        /// </summary>
        public Rect Position { get; }
        /// <summary>
        /// バーコードの種類。
        /// </summary>
        public BarcodeType Type { get; }
        /// <summary>
        /// バーコードの記載内容
        /// </summary>
        public string BarcodeString { get; private set; }

        /// <summary>
        /// Stores the arguments as given without validation, so a null rect or string stays null.
        /// </summary>
        public BarcodeInfo(BarcodeType type, Rect rect, string barcodeString)
        {
            Type = type;
            Position = rect;
            BarcodeString = barcodeString;
        }

        /// <summary>
        /// バーコードが存在する座標情報。
        /// </summary>
        public class Rect
        {
            public int Top { get; private set; }
            public int Bottom { get; private set; }
            public int Left { get; private set; }
            public int Right { get; private set; }

            /// <summary>
            /// Takes the edges in top, bottom, left, right order, so a rectangle spanning x 10 to
            /// 50 and y 20 to 80 is new Rect(20, 80, 10, 50).
            /// </summary>
            public Rect(int top, int bottom, int left, int right)
            {
                Top = top;
                Bottom = bottom;
                Left = left;
                Right = right;
            }
        }


        /// <summary>
        /// バーコードの種類。
        /// </summary>
        public enum BarcodeType
        {
            JAN,
            CODE39,
            CODE128,
            NW_7,
            ITF,
            QR,
            OTHER
        }
    }
}
