/*
 * Converts objects to and from XML strings with XmlSerializer; callers pass the target type to
 * Deserialize and cast the object it returns.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.Utility
{
    class XMLManager
    {
        public string Serialize(object obj)
        {
            using (var sw = new StringWriterUTF8())
            {
                var serializer = new XmlSerializer(obj.GetType());
                serializer.Serialize(sw, obj);

                return sw.ToString();
            }
        }

        public object Deserialize(string xml, System.Type type)
        {
            var serializer = new XmlSerializer(type);

            using (var sr = new StringReader(xml))
            using (var xr = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            {
                return serializer.Deserialize(xr);
            }
        }

        #region StringWriter with Encoding

        /// <summary>
        /// StringWriter reports UTF-16 by default; overriding Encoding makes the serializer write
        /// encoding="utf-8" in the XML declaration.
        /// </summary>
        private class StringWriterUTF8 : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }

        #endregion
    }
}
