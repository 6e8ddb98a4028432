/*
 * Converts a list of file path strings to and from UTF-8 JSON with DataContractJsonSerializer.
 * Both static methods go through the private Container type, so the JSON is an object with one
 * FileList member, not a bare array.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Elravo.Functions.WF.Job.MetaData
{
    public class FilePathList
    {
        Container container;
        public List<string> FileList { get; set; }
        public FilePathList()
        {

        }
        public FilePathList(List<string> fileList)
        {
            this.FileList = fileList;
        }

        public static string SerializeToJson(FilePathList filePathList)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The serializer is bound to Container, not FilePathList, so only the members
                // marked DataMember there are written.
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Container));
                Container container = new Container(filePathList);
                serializer.WriteObject(stream, container);
                byte[] dataBytes = stream.ToArray();
                // The stream bytes are decoded as UTF-8, the same encoding DeserializeFromJson
                // uses to turn the string back into bytes.
                return Encoding.UTF8.GetString(dataBytes, 0, dataBytes.Length);
            }
        }

        public static FilePathList DeserializeFromJson(string jsonStr)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Container));
                var container = serializer.ReadObject(stream) as Container;
                FilePathList filePathList = new FilePathList();
                filePathList.container = container;
                // FileList is taken directly from the deserialized container.
                filePathList.FileList = container.FileList;
                return filePathList;
            }
        }


        [DataContract]
        private class Container
        {
            [DataMember]
            public List<string> FileList { get; set; }

            public Container(FilePathList filePathList)
            {
                // The container holds the same list instance, not a copy.
                this.FileList = filePathList.FileList;
            }
        }
    }

}
