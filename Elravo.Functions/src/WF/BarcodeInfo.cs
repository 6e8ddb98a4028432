/*
 * Holds one barcode read from an image (its kind, its bounding rectangle and the decoded text) and
 * converts it to and from JSON. The constructor builds the nested Rect from four separate
 * coordinates. JsonSerialize writes the whole object, Position included, through
 * DataContractJsonSerializer, and JsonDeserialize reads such text back into a new instance.
 */
namespace Elravo.Functions.WF
{
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using System.Text;

    /// <summary>
    /// バーコードの情報を格納します
    /// </summary>
    [DataContract]
    public class BarcodeInfo
    {
        /// <summary>
        /// バーコードの範囲
        /// </summary>
        [DataMember]
        public Rect Position { get; set; }

        /// <summary>
        /// バーコードの型
        /// </summary>
        [DataMember]
        public BarcodeType Type { get; set; }

        /// <summary>
        /// 画像から取得した文字列
        /// </summary>
        [DataMember]
        public string BarcodeString { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">parcodeのタイプ</param>
        /// <param name="top">左上の座標のtop</param>
        /// <param name="bottom">左上の座標のbottom</param>
        /// <param name="left">左上の座標のleft</param>
        /// <param name="right">左上の座標のright</param>
        /// <param name="barcodeString">画像から読み取った値</param>
        public BarcodeInfo(BarcodeType type, int top, int bottom, int left, int right, string barcodeString)
        {
            this.Type = type;
            // Arguments pass through in the same top, bottom, left, right order; for example (QR,
            // 10, 50, 5, 40, "abc") yields Top 10, Bottom 50, Left 5 and Right 40.
            this.Position = new Rect(top, bottom, left, right);
            this.BarcodeString = barcodeString;
        }

        /// <summary>
        /// json文字列に変換します
        /// </summary>
        /// <param name="barcodeInfo">読み取ったバーコード情報</param>
        public static string JsonSerialize(BarcodeInfo barcodeInfo)
        {
            using (var stream = new MemoryStream())
            {
                // The reader wraps the same stream and reads only after the write below; disposing
                // it also closes the stream.
                using (var reader = new StreamReader(stream))
                {
                    new DataContractJsonSerializer(typeof(BarcodeInfo)).WriteObject(stream, barcodeInfo);
                    // Rewinds after writing; without this, ReadToEnd would start at the end of the
                    // stream and return an empty string.
                    stream.Position = 0;
                    return reader.ReadToEnd();
                }
            }
        }

        public static BarcodeInfo JsonDeserialize(string barcodeInfo)
        {
            // The text is encoded as UTF-8 bytes for the serializer, matching what JsonSerialize
            // produces.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(barcodeInfo)))
            {
                // The serializer fills the members, including those with private setters, without
                // running the constructor; JSON that lacks a member leaves it at its default.
                return (BarcodeInfo)new DataContractJsonSerializer(typeof(BarcodeInfo)).ReadObject(stream);
            }
        }

        /// <summary>
        /// 矩形の範囲を示す
        /// </summary>
        [DataContract]
        public class Rect
        {
            /// <summary>
            /// Topの座標
            /// </summary>
            [DataMember]
            public int Top { get; private set; }

            /// <summary>
            /// Bottomの座標
            /// </summary>
            [DataMember]
            public int Bottom { get; private set; }

            /// <summary>
            /// Leftの座標
            /// </summary>
            [DataMember]
            public int Left { get; private set; }

            /// <summary>
            /// Rightの座標
            /// </summary>
            [DataMember]
            public int Right { get; private set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="top">Topの座標</param>
            /// <param name="bottom">Bottomの座標</param>
            /// <param name="left">Leftの座標</param>
            /// <param name="right">Rightの座標</param>
            public Rect(int top, int bottom, int left, int right)
            {
                this.Top = top;
                this.Bottom = bottom;
                this.Left = left;
                this.Right = right;
            }
        }

        /// <summary>
        /// バーコードの種類
        /// </summary>
        [System.Flags]
        public enum BarcodeType
        {
            JAN = 0,
            CODE39 = 1,
            CODE128 = 2,
            /// <summary>
            /// Members without an explicit value continue counting from 2, so NW_7 is 3, ITF 4, QR
            /// 5 and OTHER 6; these integers are what the JSON holds for Type.
            /// </summary>
            NW_7,
            ITF,
            QR,
            OTHER,
        }
    }
}
