/*
 * Describes one scanned page: its page and document positions, blank flag, scanner name,
 * barcode-utility device flag, color depth and raw metadata bytes. Every property is a DataMember,
 * and SerializeToJson and DeserializeFromJson turn the record into a UTF-8 JSON string and back
 * with DataContractJsonSerializer, so one rebuilds what the other writes.
 */
using System.Runtime.Serialization;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Json;

namespace Elravo.Functions.WF
{
    [DataContract]
    public class ImageInfoDetail
    {
        [DataMember]
        public int PageIndex { get; set; }

        [DataMember]
        public int DocumentIndex { get; set; }

        [DataMember]
        public bool IsBlank { get; set; }

        [DataMember]
        public string ScannedDeviceName { get; set; }

        [DataMember]
        public bool IsScannedWithBarcodeUtilitySupportedDevice { get; set; }

        [DataMember]
        public int ColorDepth { get; set; }

        [DataMember]
        public byte[] MetadataBytes { get; set; }

        /// <summary>
        /// With no arguments the indices are 0, the page is not blank, the device name and metadata
        /// are null and the color depth is 24.
        /// </summary>
        public ImageInfoDetail(int pageindex = 0, int documentIndex = 0, bool isBlank = false, bool isBlankPageRequired = false, bool isScannedWithBarcodeUtilitySupportedDevice = false, string scannedDeviceName = null, int colorDepth = 24, byte[] metadataBytes = null)
        {
            this.PageIndex = pageindex;
            this.DocumentIndex = documentIndex;
            this.IsBlank = isBlank;
            this.ScannedDeviceName = scannedDeviceName;
            this.IsScannedWithBarcodeUtilitySupportedDevice = isScannedWithBarcodeUtilitySupportedDevice;
            this.ColorDepth = colorDepth;
            this.MetadataBytes = metadataBytes;
        }
        private ImageInfoDetail()
        {
        }

        /// <summary>
        /// The text leaves out the barcode-device flag and the metadata bytes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Page index : {0}, Document index : {1}, IsBlank : {2}, Scanned device name : {3}, ColorDepth: {4}",
                PageIndex, DocumentIndex, IsBlank, ScannedDeviceName, ColorDepth);
        }

        internal static ImageInfoDetail DeserializeFromJson(string jsonStr)
        {
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                // The as cast yields null instead of throwing when the object read is not an
                // ImageInfoDetail.
                return new DataContractJsonSerializer(typeof(ImageInfoDetail)).ReadObject(ms) as ImageInfoDetail;
            }
        }

        public string SerializeToJson()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(ImageInfoDetail)).WriteObject(ms, this);
                // ToArray returns all bytes the serializer wrote, which are then decoded as UTF-8.
                byte[] buffer = ms.ToArray();
                return Encoding.UTF8.GetString(buffer, 0, buffer.Length);
            }
        }
    }
}
