// Query2 (written from its callers): the saved form of a query service: the device class name and that device's own saved form.
using System.IO;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// Holds the bytes of the device's saved form, so SerializableObject.DeserializeFrom reads
    /// them back as that form.
    /// </summary>
    public class QuerySerializableObject : SerializableObject
    {
        public QuerySerializableObject(string deviceClassName, SerializableObject data) : base(ToStream(data))
        {
            DeviceClassName = deviceClassName;
        }

        public string DeviceClassName { get; }

        private static Stream ToStream(SerializableObject data)
        {
            var stream = new MemoryStream();
            data?.SerializeTo(stream);
            stream.Position = 0;
            return stream;
        }
    }
}
