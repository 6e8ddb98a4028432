/*
 * Loads and saves objects as XML files with two serializers: XmlSerializer, whose methods let
 * exceptions reach the caller, and DataContractSerializer with caller-supplied known types, whose
 * methods turn failures into a FileSystemResult carrying a FileSystemError code. The two
 * serializers write different XML, so a file is read back with the serializer that wrote it.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using AppKit;
using CoreGraphics;
using Foundation;
using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.Strings;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Elravo.UI.Mac.Services
{
    public class XmlUtility
    {
        public static T LoadFromFile<T>(string filePath)
            where T : class
        {
            var ret                 = default(T);
            var serializer          = new XmlSerializer(typeof(T));

            // A missing file throws FileNotFoundException instead of returning null; other open or
            // parse errors also propagate.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException();
            }

            using (var file = new FileStream(filePath, FileMode.Open))
            using (var reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                // The as cast yields null when the deserialized object is not a T.
                ret = serializer.Deserialize(reader) as T;
            }

            return ret;
        }

        public static FileSystemResult<T> LoadFromFile<T>(string filePath, IEnumerable<Type> knownTypes)
            where T : class
        {
            try
            {
                // knownTypes lists the derived types that may appear in the graph; an unlisted one
                // makes ReadObject throw, which ends up as UnknownError.
                DataContractSerializer serializer = new DataContractSerializer(typeof(T), knownTypes);

                using (FileStream file = File.OpenRead(filePath))
                {
                    return new FileSystemResult<T>(serializer.ReadObject(file) as T, FileSystemError.NoError);
                }
            }
            catch (FileNotFoundException)
            {
                // FileNotFound, DirectoryNotFound and PathTooLong are caught before IOException
                // because they derive from it; putting IOException first would not compile.
                return new FileSystemResult<T>(default(T), FileSystemError.FileNotFound);
            }
            catch (DirectoryNotFoundException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.DirectoryNotFound);
            }
            catch (PathTooLongException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.PathTooLong);
            }
            catch (NotSupportedException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.NotSupported);
            }
            catch (UnauthorizedAccessException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.AccessDenied);
            }
            catch (IOException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.IOError);
            }
            catch (Exception)
            {
                // Anything else, including malformed XML, becomes UnknownError with a null value.
                return new FileSystemResult<T>(default(T), FileSystemError.UnknownError);
            }
        }

        /// <summary>
        /// Writes obj with an XmlSerializer for the given type, replacing any existing file;
        /// exceptions reach the caller.
        /// </summary>
        public static void SaveToFile(string filePath, object obj, Type type)
        {
            var serializer          = new XmlSerializer(type);
            var settings            = new XmlWriterSettings();

            // Keeps the XML declaration at the top of the file.
            settings.OmitXmlDeclaration = false;
            using (var w = XmlWriter.Create(filePath, settings))
            {
                serializer.Serialize(w, obj);
            }
        }

        /// <summary>
        /// Counterpart of the known-types loader: returns true with NoError on success, or false
        /// with the matching error code.
        /// </summary>
        public static FileSystemResult<bool> SaveToFile<T>(string filePath, IEnumerable<Type> knownTypes, T graph)
            where T : class
        {
            try
            {
                var serializer = new DataContractSerializer(typeof(T), knownTypes);

                // File.Create creates or truncates the file, so unlike loading there is no
                // FileNotFound case here.
                using (var file = File.Create(filePath))
                { 
                    serializer.WriteObject(file, graph);
                }
                return new FileSystemResult<bool>(true, FileSystemError.NoError);
            }
            catch (DirectoryNotFoundException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.DirectoryNotFound);
            }
            catch (PathTooLongException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.PathTooLong);
            }
            catch (NotSupportedException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.NotSupported);
            }
            catch (UnauthorizedAccessException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.AccessDenied);
            }
            catch (IOException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.IOError);
            }
            catch (Exception)
            {
                return new FileSystemResult<bool>(false, FileSystemError.UnknownError);
            }
        }
    }
}
