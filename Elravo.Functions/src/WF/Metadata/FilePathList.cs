/*
 * Wraps a list of file paths and converts it to and from a UTF-8 JSON object with a single
 * FileList array, through a private Container data contract.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;
using System.Xml.Serialization;

namespace Elravo.Functions.WF.Metadata
{
    public class FilePathList
    {
        FilePathList.Container container;
        public List<string> FileList { get; set;}

        public FilePathList() { }

        public FilePathList(List<string> fileList)
        {
            // The given list is stored by reference, not copied.
            FileList = fileList;
        }

        public static string SerializeToJson(FilePathList filePathList)
        {
            using (MemoryStream msObj = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Container));
                // With FileList holding "a" and "b" the output is {"FileList":["a","b"]}; a null
                // argument makes the Container constructor throw NullReferenceException when it
                // reads FileList.
                serializer.WriteObject(msObj, new Container(filePathList));
                byte[] json = msObj.ToArray();
                return Encoding.UTF8.GetString(json, 0, json.Length);
            }
        }

        public static FilePathList DeserializeFromJson(string jsonStr)
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                DataContractJsonSerializer serializerIndexSet = new DataContractJsonSerializer(typeof(Container));
                Container container = serializerIndexSet.ReadObject(ms) as Container;
                // The returned object keeps the deserialized container and exposes the same list
                // instance as its FileList. If the JSON does not yield a Container, reading
                // container.FileList throws, and FilePathListMerger catches that.
                return new FilePathList{container = container, FileList = container.FileList};
            }
        }

        #region private class

        [DataContract]
        private class Container
        {
            [DataMember]
            public List<string> FileList { get; set;}

            public Container(FilePathList filePathList)
            {
                FileList = filePathList.FileList;
            }
        }
        #endregion
    }
}
