/*
 * Converts an email preview (sender, recipient, subject, body and a file list) to and from a UTF-8
 * JSON string with DataContractJsonSerializer. The public class carries no contract attributes, so
 * both directions go through the nested Container, whose five data members mirror the public
 * properties. Writing copies the public object into a new Container and serializes that. Reading
 * deserializes a Container and turns it back into the public type through Container's implicit
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Elravo.Functions.WF;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor;

namespace Elravo.Functions.WF.Metadata
{
    public class EmailPreviewInfo
    {
        public string FromAddress { get; set;}
        public string ToAddress { get; set;}
        public string Subject { get; set;}
        public string Body { get; set;}
        public List<string> FileList { get; set;}

        public EmailPreviewInfo()
        {
          
        }

        public static string SerializeToJson(EmailPreviewInfo info)
        {
            using (MemoryStream msObj = new MemoryStream())
            {
                // The serializer is built for Container rather than EmailPreviewInfo, so the JSON
                // keys come from Container's members.
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Container));
                serializer.WriteObject(msObj, new Container(info));
                byte[] json = msObj.ToArray();
                return Encoding.UTF8.GetString(json, 0, json.Length);
            }
        }

        public static EmailPreviewInfo DeserializeFromJson(string jsonStr)
        {
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                DataContractJsonSerializer serializerIndexSet = new DataContractJsonSerializer(typeof(Container));
                // The as cast yields null when the result is not a Container; the implicit
                // operator then maps that null to a null EmailPreviewInfo, and a Container to a
                // new EmailPreviewInfo.
                return serializerIndexSet.ReadObject(ms) as Container;
            }
        }

        [DataContract]
        class Container
        {
            [DataMember]
            public string FromAddress { get; set;}
            [DataMember]
            public string ToAddress { get; set;}
            [DataMember]
            public string Subject { get; set;}
            [DataMember]
            public string Body { get; set;}
            [DataMember]
            public List<string> FileList { get; set;}

            public Container(EmailPreviewInfo info)
            {
                // A null argument is rejected here, so SerializeToJson(null) throws
                // ArgumentNullException instead of writing an empty object.
                if( info == null)
                {
                    throw new ArgumentNullException();
                }

                FromAddress = info.FromAddress;
                ToAddress = info.ToAddress;
                Subject = info.Subject;
                Body = info.Body;
                // The list reference is shared, not copied, so later changes to the original list
                // show through the container.
                FileList = info.FileList;

            }
            
            public Container()
            {						
            }
            
            public static implicit operator EmailPreviewInfo(Container container)
            {
                if (container == null)
                {
                    return null;
                }

                return new EmailPreviewInfo
                {
                    FromAddress = container.FromAddress,
                    ToAddress = container.ToAddress,
                    Subject = container.Subject,
                    Body = container.Body,
                    FileList = container.FileList
                };
            }
        }
    }
}
