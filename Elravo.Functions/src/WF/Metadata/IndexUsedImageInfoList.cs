/*
 * Wraps a list of ImageInfo entries and converts it to and from a UTF-8 JSON object with one
 * ImageInfoList array. Both directions go through a private Container data contract, and each
 * ImageInfo is written by the same serializer as an element of that array.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor;

namespace Elravo.Functions.WF.Metadata
{
    public class IndexUsedImageInfoList
    {
        IndexUsedImageInfoList.Container container;
        public List<ImageInfo> ImageInfoList { get; set;}

        public IndexUsedImageInfoList() { }

        public IndexUsedImageInfoList(List<ImageInfo> imageInfoList)
        {
            // Stored by reference; the list is not copied.
            ImageInfoList = imageInfoList;
        }

        public static string SerializeToJson(IndexUsedImageInfoList indexUsedImageInfoList)
        {
            using (MemoryStream msObj = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Container));
                // A null argument fails inside the Container constructor when it reads
                // ImageInfoList.
                serializer.WriteObject(msObj, new Container(indexUsedImageInfoList));
                byte[] json = msObj.ToArray();
                return Encoding.UTF8.GetString(json, 0, json.Length);
            }
        }

        public static IndexUsedImageInfoList DeserializeFromJson(string jsonStr)
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                DataContractJsonSerializer serializerIndexSet = new DataContractJsonSerializer(typeof(Container));
                Container container = serializerIndexSet.ReadObject(ms) as Container;
                // The result shares the deserialized list instance and keeps the container in a
                // private field; a body that does not produce a Container makes the
                // container.ImageInfoList read throw.
                return new IndexUsedImageInfoList{container = container, ImageInfoList = container.ImageInfoList};
            }
        }

        #region private class

        [DataContract]
        private class Container
        {
            [DataMember]
            public List<ImageInfo> ImageInfoList { get; set;}

            public Container(IndexUsedImageInfoList indexUsedImageInfoList)
            {
                ImageInfoList = indexUsedImageInfoList.ImageInfoList;
            }
        }
        #endregion
    }
}
