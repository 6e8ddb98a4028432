// Device kit lower layer (written from the kit's calls): the saved form of a service's capabilities.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    /// Base of the data contracts that a service saves with its capabilities. SerializeTo writes the
    /// derived object as XML; the stream constructor keeps those bytes, and DeserializeFrom reads
    /// them back as the derived type.
    /// </summary>
    [DataContract]
    public class SerializableObject
    {
        [DataMember] public int Version { get; set; }

        private byte[] _data;

        public SerializableObject() { }

        protected SerializableObject(int version)
        {
            Version = version;
        }

        /// <summary>
        /// Keeps the bytes that an earlier SerializeTo wrote.
        /// </summary>
        public SerializableObject(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                _data = copy.ToArray();
            }
        }

        public void SerializeTo(Stream stream)
        {
            if (_data != null)
            {
                stream.Write(_data, 0, _data.Length);
                return;
            }
            new DataContractSerializer(GetType()).WriteObject(stream, this);
        }

        public static T DeserializeFrom<T>(SerializableObject obj) where T : class
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            if (obj is T same) return same;
            using (var stream = new MemoryStream())
            {
                obj.SerializeTo(stream);
                stream.Position = 0;
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        public static T DeserializeFrom<T>(string xml) where T : class
        {
            if (string.IsNullOrEmpty(xml)) throw new ArgumentNullException(nameof(xml));
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
            }
        }

        public static string SerializeToXmlString(object obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            var builder = new StringBuilder();
            using (var writer = XmlWriter.Create(builder))
            {
                new DataContractSerializer(obj.GetType()).WriteObject(writer, obj);
            }
            return builder.ToString();
        }
    }
}
