namespace CYROVIA {
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Threading.Tasks;
    using System.Xml;
    using Newtonsoft.Json;
    using PCLStorage;

    /// <summary>
    /// Utility class that can serialize/deserialize object in XML format.
    /// </summary>
    public class Serializer {
        #region Methods
        /// <summary>
        /// Serialize the object as Xml and save 
        /// </summary>
        /// <typeparam name="T">Type of the object</typeparam>
        /// <param name="xmlFile">File path like #:\folder\filename.xml</param>
        /// <param name="obj">Object to be serialized</param>
        /// <returns>Task</returns>
        public static async Task SerializeAsXmlAsync<T>(string xmlFile, T obj) {
            // The check is on the static type T, not on the runtime type of obj. A DataContract
            // attribute inherited from a base type counts.
            if (!typeof(T).GetCustomAttributes(typeof(DataContractAttribute), true).Any()) {
                throw new FormatException("Serializer has assumed that T must have DataContract attribute, and could be serialized as Xml.");
            }

            await Task.Run(() => {
                string folder = Path.GetDirectoryName(xmlFile);
                // The lookup result is blocked on with .Result inside Task.Run, so a failure comes
                // out wrapped in an AggregateException, not as the ArgumentException below.
                var ifolder = FileSystem.Current.GetFolderFromPathAsync(folder).Result;
                if (ifolder == null) {
                    throw new ArgumentException("Specified folder doesn't exist.");
                }

                string file = Path.GetFileName(xmlFile);
                // OpenIfExists keeps the existing file, so stream.SetLength(0) is needed to
                // truncate it. Without that, a shorter document would leave old trailing bytes and
                // produce invalid XML.
                var ifile = ifolder.CreateFileAsync(file, CreationCollisionOption.OpenIfExists).Result;
                using (var stream = ifile.OpenAsync(PCLStorage.FileAccess.ReadAndWrite).Result) {
                    stream.SetLength(0);
                    using (XmlWriter writer = XmlWriter.Create(stream)) {
                        DataContractSerializer s = new DataContractSerializer(typeof(T));
                        s.WriteObject(writer, obj);
                        // Flushing before the writer and stream are disposed makes sure all the
                        // XML reaches the file while the stream is still open.
                        writer.Flush();
                    }
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Deserialize the Xml file and cast it to type T
        /// </summary>
        /// <typeparam name="T">Type of the object</typeparam>
        /// <param name="xmlFile">File path like #:\folder\filename.xml</param>
        /// <returns>Type T object deserialized from specified file</returns>
        public static async Task<T> DeserializeFromXmlAsync<T>(string xmlFile) {
            if (!typeof(T).GetCustomAttributes(typeof(DataContractAttribute), true).Any()) {
                throw new FormatException("Serializer has assumed that T must have DataContract attribute, and could be deserialized from Xml.");
            }

            return (T)await Task.Run(async () => {
                // Open mode turns any missing or unreadable file into FileNotFoundException.
                // Nothing is created when the file is absent.
                using (Stream stream = await FileIO.OpenAsync(xmlFile, FileIO.FileMode.Open, PCLStorage.FileAccess.Read)) {
                    using (XmlReader reader = XmlReader.Create(stream)) {
                        DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                        // ReadObject returns object, and the outer cast to T throws
                        // InvalidCastException if the file holds a different contract type.
                        return serializer.ReadObject(reader);
                    }
                }
            }).ConfigureAwait(false);
        }
        #endregion
    }
}
