// Device kit lower layer (written from the kit's calls): the printer's print-quality table (one binary object).
using System.Collections.Generic;

namespace Norvirex.Common.DeviceControl
{
    public partial class BrOID
    {
        /// <summary>
        /// An octet string of records, each an id byte, a length byte and that many bytes.
        /// Records 1 and 2 list (quality, media) byte pairs for the two PDL families; record 17
        /// holds the panel type.
        /// </summary>
        public class OID_PrintIPrintInfo : BytesMIBQueryObject
        {
            public OID_PrintIPrintInfo() : base(PrintRoot + ".11.0") { }

            public BRJPCInfo GetBRJPCInfo() => BRJPCInfo.Parse(GetValue());

            public class BRJPCInfo
            {
                public enum QualityType
                {
                    Draft = 1,
                    Normal = 2,
                    High = 3,
                    SuperHigh = 4
                }

                public enum MediaType
                {
                    Plain = 1,
                    PhotoPaper = 2,
                    BrPhotoPaper = 3,
                    PrintableLabel = 4
                }

                public enum PanelType
                {
                    None = 0,
                    Touch = 1,
                    Button = 2
                }

                public class QualityInfo
                {
                    public QualityType Quality { get; set; }
                    public MediaType Media { get; set; }
                }

                public List<QualityInfo> ID1 { get; set; } = new List<QualityInfo>();
                public List<QualityInfo> ID2 { get; set; } = new List<QualityInfo>();
                public PanelType ID17 { get; set; }

                /// <summary>
                /// Null when data is null or a record runs past the end.
                /// </summary>
                public static BRJPCInfo Parse(byte[] data)
                {
                    if (data == null) return null;
                    var info = new BRJPCInfo();
                    int position = 0;
                    while (position + 2 <= data.Length)
                    {
                        int id = data[position], length = data[position + 1];
                        position += 2;
                        if (position + length > data.Length) return null;
                        switch (id)
                        {
                            case 1:
                            case 2:
                                var list = id == 1 ? info.ID1 : info.ID2;
                                for (int i = 0; i + 1 < length; i += 2)
                                {
                                    list.Add(new QualityInfo { Quality = (QualityType)data[position + i], Media = (MediaType)data[position + i + 1] });
                                }
                                break;
                            case 17:
                                if (length > 0) info.ID17 = (PanelType)data[position];
                                break;
                        }
                        position += length;
                    }
                    return info;
                }
            }
        }
    }
}
