/*
 * Describes which document size a scan should use and is serialized as a data contract. A new
 * instance requests automatic size detection with no custom size, and CustomSize holds dimensions
 * a caller sets.
 */
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// スキャン対象情報
    /// </summary>
   [DataContract()]
    public class ScanDocument
    {
        /// <summary>
        /// スキャンする原稿サイズ
        /// </summary>
        [DataMember()]
        public DocumentSize SizeType { get; set; }

        /// <summary>
        /// ユーザ定義サイズ
        /// </summary>
        [DataMember()]
        public RectSize CustomSize { get; set; }

        /// <summary>
        /// スキャン対象情報を初期値に設定して作成する。
        /// </summary>
        public ScanDocument()
        {
            SizeType = DocumentSize.AUTO;
            CustomSize = null;  
        }
    }
}
