/*
 * Converts objects to and from JSON text with DataContractJsonSerializer, using an in-memory
 * stream as the buffer in both directions. Serialize writes the object into the stream, rewinds it
 * and reads the text back, while Deserialize encodes the string as UTF-8 bytes and reads an object
 * of type T from them.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Elravo.Functions.WF
{
    public class JsonHelper
    {
        // 파라메터로 받은 객체를 직렬화 작업을 수행
        public static string Serialize<T>(T data)
        {
            string serializedData = string.Empty;
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamReader sr = new StreamReader(ms))
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                    serializer.WriteObject(ms, data);

                    // WriteObject leaves the stream position at its end, so without rewinding,
                    // ReadToEnd would return an empty string.
                    ms.Position = 0;
                    serializedData = sr.ReadToEnd();
                }
            }
            return serializedData;
        }
        
        // 파라메터로 받은 문자열를 T형식으로 객체 역직렬화 작업을 수행
        public static T Deserialize<T>(string data)
        {
            // A null string makes the UTF-8 encoding throw before any stream or serializer is
            // created.
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(data)))
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                ms.Position = 0;
                return (T)serializer.ReadObject(ms);
            }
        }
    }
}
