using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
    /// <summary>
    /// Two pairs of helpers. The XmlSerializer pair throws on failure. The DataContractSerializer
    /// pair maps exceptions to FileSystemError.
    /// </summary>
    public class XmlUtility {
        /// <summary>
        /// Load an object graph from XML that appears in the specified file.
        /// </summary>
        ///
        /// <typeparam name="T">It loads as a instance of the specified type.</typeparam>
        ///
        /// <param name="filePath">Name of a file containing an object graph.</param>
        ///
        /// <returns>an object</returns>
        public static T LoadFromFile<T>(string filePath) where T : class {
            T setting = null;
            XmlSerializer deserializer = new XmlSerializer(typeof(T));
            // An explicit throw, so a missing file always reaches the caller as
            // FileNotFoundException.
            if (!File.Exists(filePath)) throw new FileNotFoundException();
            using (FileStream stream = new FileStream(filePath, FileMode.Open)) {
                // The "as" cast yields null when the result is not a T.
                setting = deserializer.Deserialize(stream) as T;
            }

            return setting;
        }

        /// <summary>
        /// Load an object graph from XML that appears in the specified file.
        /// </summary>
        ///
        /// <typeparam name="T">It loads as a instance of the specified type.</typeparam>
        ///
        /// <param name="filePath">Name of a file containing an object graph.</param>
        ///
        /// <returns>If succeed : FileSystemError.OK, it appears FileSystemError.* in Error, if an error is occurred</returns>
        public static FileSystemResult<T> LoadFromFile<T>(string filePath,
            IEnumerable<Type> knownTypes) where T : class {
            // FileNotFound, DirectoryNotFound and PathTooLong derive from IOException, so they
            // must be caught before it or the compiler rejects the catch. Serialization errors
            // fall through to GeneralError.
            try {
                var serializer = new DataContractSerializer(typeof(T), knownTypes);
                using var stream = File.OpenRead(filePath);
                // Ok can still carry a null value when the cast to T fails.
                return new FileSystemResult<T>(serializer.ReadObject(stream) as T, FileSystemError.OK);
            }
            catch (FileNotFoundException) {
                return new FileSystemResult<T>(null, FileSystemError.FileNotFoundException);
            }
            catch (DirectoryNotFoundException) {
                return new FileSystemResult<T>(null, FileSystemError.DirectoryNotFoundException);
            }
            catch (PathTooLongException) {
                return new FileSystemResult<T>(null, FileSystemError.PathTooLongException);
            }
            catch (NotSupportedException) {
                return new FileSystemResult<T>(null, FileSystemError.NotSupportedException);
            }
            catch (UnauthorizedAccessException) {
                return new FileSystemResult<T>(null, FileSystemError.AccessUnauthorized);
            }
            catch (IOException) {
                return new FileSystemResult<T>(null, FileSystemError.IOException);
            }
            catch (Exception) {
                return new FileSystemResult<T>(null, FileSystemError.OtherError);
            }
        }

        /// <summary>
        /// Serializes all the public data and public properties of the specified object into the specified file.
        /// </summary>
        ///
        /// <param name="filePath">Serialized destination.</param>
        /// <param name="obj">An object that is serialized into an object graph.</param>
        /// <param name="type">the type of the object to be serialized</param>
        public static void SaveToFile(string filePath, object obj, Type type) {
            XmlSerializer serializer = new XmlSerializer(type);
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            // Writes the XML declaration at the top of the file. The path is overwritten if it
            // exists, and exceptions propagate to the caller.
            writerSettings.OmitXmlDeclaration = false;
            using (XmlWriter writer = XmlWriter.Create(filePath, writerSettings)) {
                serializer.Serialize(writer, obj);
            }
        }

        /// <summary>
        ///  Serializes all the public data and public properties of the specified object into the specified file.
        /// </summary>
        ///
        /// <typeparam name="T">Specify a class with the WorkflowSetting. An instance of this class is passed as an argument.</typeparam>
        ///
        /// <param name="filePath">file name of object to save</param>
        /// <param name="graph">An instance of the T class that will be serialized.</param>
        ///
        /// <returns>Success->true, Error->false as a Ok</returns>
        public static FileSystemResult<bool> SaveToFile<T>(string filePath, IEnumerable<Type> knownTypes, T graph)
            where T : class {
            // No FileNotFound case, because File.Create creates the file. A missing parent
            // directory gives DirectoryNotFound.
            try {
                var serializer = new DataContractSerializer(typeof(T), knownTypes);
                // File.Create truncates an existing file before WriteObject runs.
                using var stream = File.Create(filePath);
                serializer.WriteObject(stream, graph);
                // Value is true only on success; every error case returns false with its specific
                // error.
                return new FileSystemResult<bool>(true, FileSystemError.OK);
            }
            catch (DirectoryNotFoundException) {
                return new FileSystemResult<bool>(false, FileSystemError.DirectoryNotFoundException);
            }
            catch (PathTooLongException) {
                return new FileSystemResult<bool>(false, FileSystemError.PathTooLongException);
            }
            catch (NotSupportedException) {
                return new FileSystemResult<bool>(false, FileSystemError.NotSupportedException);
            }
            catch (UnauthorizedAccessException) {
                return new FileSystemResult<bool>(false, FileSystemError.AccessUnauthorized);
            }
            catch (IOException) {
                return new FileSystemResult<bool>(false, FileSystemError.IOException);
            }
            catch (Exception) {
                return new FileSystemResult<bool>(false, FileSystemError.OtherError);
            }
        }
    }
}
