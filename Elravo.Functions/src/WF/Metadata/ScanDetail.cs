using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using Elravo.Functions.WF;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Functions.WF.Metadata
{
    /// <summary>The scan detail description.</summary>
    [DataContract]
    public class ScanDetail
    {
        /// <summary>Gets or sets if the image is scanned with duplex source.</summary>
        [DataMember]
        public bool IsDuplex { get; set; }
        /// <summary>Gets or sets if the image is 1 in 2 out image.</summary>
        [DataMember]
        public bool IsOneToTwo { get; set; }

        /// <summary>The construction.</summary>
        /// <param name="isDuplex">If the image is scanned with duplex source.</param>
        /// <param name="isOneToTwo">If the image is 1 in 2 out image.</param>
        public ScanDetail(bool isDuplex, bool isOneToTwo)
        {
            this.IsDuplex = isDuplex;
            this.IsOneToTwo = isOneToTwo;
        }

        /// <summary>
        /// Private parameterless constructor, kept so the class still has one; no outside code can
        /// create an empty ScanDetail.
        /// </summary>
        private ScanDetail()
        { }

        public override string ToString()
        {
            // The two parts have no separator, for example "Duplex : TrueOneToTwo : False".
            return string.Format("Duplex : {0}",IsDuplex) + string.Format("OneToTwo : {0}", IsOneToTwo);  
        }

        internal static ScanDetail DeserializeFromJson(string jsonStr)
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                DataContractJsonSerializer serializerIndexSet = new DataContractJsonSerializer(typeof(ScanDetail));
                return serializerIndexSet.ReadObject(ms) as ScanDetail;
            }
        }

        public static string SerializeToJson(ScanDetail scanDetail)
        {
            using (MemoryStream msObj = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ScanDetail));
                serializer.WriteObject(msObj, scanDetail);
                byte[] json = msObj.ToArray();
                return Encoding.UTF8.GetString(json, 0, json.Length);
            }
        }
    }
}
