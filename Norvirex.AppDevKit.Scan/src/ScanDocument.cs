/*
 * Serializable document size choice that starts as Unspecified with no custom size, for use when
 * no standard size is chosen.
 */
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    [DataContract]
    public class ScanDocument
    {
        [DataMember]
        public DocumentSize SizeType { get; set; }
        [DataMember]
        public RectSize CustomSize { get; set; }

        public ScanDocument()
        {
            SizeType = DocumentSize.Unspecified;
            CustomSize = null;
        }
    }

}
