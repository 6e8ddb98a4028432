/*
 * Defines the binary messages exchanged over the command socket and the helpers that parse and
 * build them. Both message kinds start with a Category byte and a CommandKind byte, read by
 * CommonCommand. A request then carries a 2-byte CharSet, a 4-byte length and the body, while a
 * response carries a 1-byte Status, a 4-byte length and the body. Parsing happens in the private
 * stream constructors reached through Create; when the stream runs short they throw
 * InsufficientProtocolDataException with the position where the message began, so the caller can
 * keep those bytes and retry once more data arrives. ToByteArray builds the same layouts in the
 * other direction, and the static helpers turn payload objects into JSON text and bytes.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using AppControl.Service;

namespace AppControl
{
    /// <summary>
    /// 要求電文
    /// </summary>
    public class CommandRequest : CommonCommand
    {
        /// <summary>
        /// 文字コードセット
        /// </summary>
        public ushort CharSet { get; set; }
        /// <summary>
        /// 電文データ長
        /// </summary>
        public uint Length { get; set; }
        /// <summary>
        /// 電文データ
        /// </summary>
        public byte[] Content { get; set; }

        /// <summary>
        /// 要求電文プライベートコンストラクタ
        /// </summary>
        /// <param name="ms">電文ストリーム</param>
        private CommandRequest(MemoryStream ms)
            : base(ms)
        {
            try
            {
                // Reads the fields after the shared two-byte header in wire order: CharSet (2
                // bytes), then Length (4 bytes), then Length bytes of Content. A complete request
                // is therefore 8 + Length bytes.
                this.CharSet = (ushort)ReadInteger(ms, 2);
                this.Length = (uint)ReadInteger(ms, 4);
                // A Length of 0 leaves Content null, because ReadDataBlock returns null for a zero
                // length.
                this.Content = ReadDataBlock(ms, (int)this.Length);
            }
            catch (InsufficientProtocolDataException)
            {
                // 電文開始ポジションに戻す
                throw new InsufficientProtocolDataException(StreamStartPos);
            }
        }

        /// <summary>
        /// 要求電文コンストラクタ
        /// </summary>
        public CommandRequest()
        {
        }

        /// <summary>
        /// 要求電文生成メソッド
        /// </summary>
        /// <param name="ms">電文ストリーム</param>
        /// <returns>要求電文</returns>
        public static CommandRequest Create(MemoryStream ms)
        {
            // Parsing starts at the stream's current position and, on success, leaves the stream
            // just after the message.
            return new CommandRequest(ms);
        }

        /// <summary>
        /// バイト配列変換メソッド
        /// </summary>
        /// <returns>バイト配列</returns>
        public override byte[] ToByteArray()
        {
            try
            {
                using (var ms = new MemoryStream())
                {
                    // The layout mirrors the parsing constructor: Category, CommandKind, CharSet,
                    // Length, then Content.
                    ms.WriteByte(Category);
                    ms.WriteByte(CommandKind);
                    // BitConverter writes in the machine's byte order, while ReadInteger reads the
                    // least significant byte first, so the two agree on little-endian hosts.
                    var bytevalue = BitConverter.GetBytes(CharSet);
                    ms.Write(bytevalue, 0, bytevalue.Length);
                    bytevalue = BitConverter.GetBytes(Length);
                    ms.Write(bytevalue, 0, bytevalue.Length);
                    // Content is written only when Length is non-zero, and Length is not
                    // recomputed from Content, so callers have to keep the two consistent.
                    if (Length != 0)
                    {
                        bytevalue = Content;
                        ms.Write(bytevalue, 0, bytevalue.Length);
                    }

                    // 格納バイト配列
                    return ms.ToArray();
                }
            }
            catch (Exception)
            {
                // Any failure while writing, for example Content being null while Length is
                // non-zero, gives null instead of an exception.
                return null;
            }
        }
    }

    /// <summary>
    /// 応答電文
    /// </summary>
    public class CommandResponse : CommonCommand
    {
        /// <summary>
        /// ステータス
        /// </summary>
        public byte Status { get; set; }
        /// <summary>
        /// 電文更新データ長
        /// </summary>
        public uint Length
        {
            get
            {
                // Length is derived from Content rather than stored, so a response built in code
                // always reports its body size, and null Content gives 0.
                if (Content == null)
                {
                    return 0;
                }
                else
                {
                    return (uint)Content.Length;
                }
            }
        }
        /// <summary>
        /// 電文更新データ
        /// </summary>
        public byte[] Content { get; set; }

        /// <summary>
        /// 応答電文プライベートコンストラクタ
        /// </summary>
        /// <param name="ms">電文ストリーム</param>
        private CommandResponse(MemoryStream ms)
            : base(ms)
        {
            try
            {
                // After the header, a response holds Status (1 byte), a 4-byte length, then the
                // body, so a complete response is 7 + length bytes. The length read here is not
                // stored, because Length is computed from Content.
                this.Status = (byte)ReadInteger(ms, 1);
                uint length = (uint)ReadInteger(ms, 4);
                this.Content = ReadDataBlock(ms, (int)length);
            }
            catch (InsufficientProtocolDataException)
            {
                // 電文開始ポジションに戻す
                throw new InsufficientProtocolDataException(StreamStartPos);
            }
        }

        /// <summary>
        /// 応答電文コンストラクタ
        /// </summary>
        public CommandResponse()
        {
        }

        /// <summary>
        /// 応答電文生成メソッド
        /// </summary>
        /// <param name="ms">電文ストリーム</param>
        /// <returns>応答電文</returns>
        public static CommandResponse Create(MemoryStream ms)
        {
            return new CommandResponse(ms);
        }

        /// <summary>
        /// バイト配列変換メソッド
        /// </summary>
        /// <returns>バイト配列</returns>
        public override byte[] ToByteArray()
        {
            try
            {
                using (var ms = new MemoryStream())
                {
                    // Same layout as the parsing constructor: Category, CommandKind, Status, the
                    // 4-byte length, then the body.
                    ms.WriteByte(Category);
                    ms.WriteByte(CommandKind);
                    ms.WriteByte(Status);
                    var bytevalue = BitConverter.GetBytes(Length);
                    ms.Write(bytevalue, 0, bytevalue.Length);
                    // An empty body writes only the 7-byte header, with a zero length.
                    if (Length != 0)
                    {
                        bytevalue = Content;
                        ms.Write(bytevalue, 0, bytevalue.Length);
                    }

                    // 格納バイト配列
                    return ms.ToArray();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// 共通電文
    /// </summary>
    public abstract class CommonCommand
    {
        // *** ローカルメソッド ***

        /// <summary>
        /// バイト配列変換メソッド
        /// </summary>
        /// <returns>バイト配列</returns>
        public abstract byte[] ToByteArray();

        // *** Property ***

        /// <summary>
        /// 業務分類
        /// </summary>
        public byte Category { get; set; }

        /// <summary>
        /// コマンド種別
        /// </summary>
        public byte CommandKind { get; set; }

        /// <summary>
        /// ストリーム開始位置
        /// </summary>
        protected int StreamStartPos { get; set; }

        // *** 共通コンストラクタ ***

        /// <summary>
        /// プライベートコンストラクタ
        /// </summary>
        /// <param name="ms">電文ストリーム</param>
        protected CommonCommand(MemoryStream ms)
        {
            // Records where this message starts, so that every parse failure, here or in a derived
            // constructor, can report that position as the rollback point.
            StreamStartPos = (int)ms.Position;

            try
            {
                // If fewer than two header bytes are available, the failure is rethrown with
                // StreamStartPos in place of the default rollback position of 0.
                this.Category = (byte)ReadInteger(ms, 1);
                this.CommandKind = (byte)ReadInteger(ms, 1);
            }
            catch (InsufficientProtocolDataException)
            {
                // 電文開始ポジションに戻す
                throw new InsufficientProtocolDataException(StreamStartPos);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected CommonCommand()
        {
        }

        // *** 共通ユーティリティメソッド ***

        /// <summary>
        /// 電文ストリームから数値を読み出します。
        /// </summary>
        /// <param name="stream">電文ストリーム</param>
        /// <param name="byteLength">バイト長</param>
        /// <returns>読み出した結果</returns>
        protected static int ReadInteger(MemoryStream stream, int byteLength)
        {
            // Checks the remaining byte count before reading, so a short stream throws before any
            // bytes are consumed.
            if (stream.Length - stream.Position < byteLength)
            {
                // バイトが足りない
                throw new InsufficientProtocolDataException();
            }

            // Bytes are combined least significant first. Example: bytes 0x10 0x27 give 16 + 39 *
            // 256 = 16 + 9984 = 10000.
            int retValue = 0;
            int multipyer = 1;
            for (int i = 0; i < byteLength; i++)
            {
                // The length check above rules out the end-of-stream result, and & 0xFF keeps each
                // value in 0..255.
                int readInt = stream.ReadByte() & 0xFF;
                retValue += (readInt * multipyer);
                multipyer *= 256;
            }

            return retValue;
        }

        /// <summary>
        /// 電文ストリームからデータを読み出します。
        /// </summary>
        /// <param name="stream">電文ストリーム</param>
        /// <param name="length">データ長</param>
        /// <returns>読み出したバッファ</returns>
        protected static byte[] ReadDataBlock(MemoryStream stream, int length)
        {
            // Same up-front length check as ReadInteger, so nothing is consumed when the block is
            // incomplete.
            if (stream.Length - stream.Position < length)
            {
                // バイトが足りない
                throw new InsufficientProtocolDataException();
            }

            // A zero-length block returns null instead of an empty array, so a null Content stands
            // for an empty body.
            if (length > 0)
            {
                byte[] buffer = new byte[length];
                stream.Read(buffer, 0, length);
                return buffer;
            }
            else
            {
                return null;
            }
        }

        //
        // Json Serialize/Deserialize
        //
        public static string SerializeToJson<T>(T info)
        {
            // Uses DataContractJsonSerializer, so T has to be serializable by it, for example a
            // [DataContract] type such as ErrorMessage. The JSON text is decoded from the UTF-8
            // bytes the serializer writes.
            using (var ms = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                serializer.WriteObject(ms, info);
                byte[] bytes = ms.ToArray();
                return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Expects UTF-8 JSON text shaped like T's data contract; malformed JSON makes ReadObject
        /// throw.
        /// </summary>
        public static T DeserializeFromJson<T>(string jsonStr) where T : class
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(T));
                return json.ReadObject(ms) as T;
            }
        }

        /// <summary>
        /// The CodePage value is used as the numeric code page passed to Encoding.GetEncoding; the
        /// default is UTF_8.
        /// </summary>
        public static byte[] ConvertStringToByteArray(string str, CodePage codePage = CodePage.UTF_8)
        {
            Encoding enc = Encoding.GetEncoding((int)codePage);
            if (enc == null)
            {
                enc = Encoding.UTF8;
            }
            return enc.GetBytes(str);
        }

        /// <summary>
        /// The inverse of ConvertStringToByteArray; both sides must use the same CodePage for the
        /// text to come back unchanged.
        /// </summary>
        public static string ConvertByteArrayToString(byte[] bytes, CodePage codePage = CodePage.UTF_8)
        {
            Encoding enc = Encoding.GetEncoding((int)codePage);
            if (enc == null)
            {
                enc = Encoding.UTF8;
            }
            return enc.GetString(bytes);
        }
    }

    /// <summary>
    /// Serialized as a JSON object with a single "message" field and used as the body of error
    /// responses.
    /// </summary>
    [DataContract]
    public class ErrorMessage
    {
        [DataMember(Name = "message")]
        public string Message { get; set; }
    }

    /// <summary>
    /// 電文解析用処理不正例外
    /// </summary>
    public class InsufficientProtocolDataException : Exception
    {
        /// <summary>
        /// 残渣データ開始ポイント
        /// </summary>
        public int RollbackPosition { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InsufficientProtocolDataException()
        {
            // 不正なストリーム
            RollbackPosition = 0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rollbackPos">残渣データ開始ポイント</param>
        public InsufficientProtocolDataException(int rollbackPos)
        {
            // The position in the parse stream where the incomplete message began; callers keep
            // the bytes from here on and parse again later.
            RollbackPosition = rollbackPos;
        }
    }
}
