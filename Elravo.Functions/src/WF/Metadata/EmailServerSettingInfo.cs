/*
 * Holds an email server setting and converts it to and from UTF-8 JSON: its send type, host
 * address and port, user name and password, auth and certificate flags, and refresh and access
 * tokens. Both directions use the nested Container, whose nine data members mirror the public
 * properties with private setters that the serializer fills directly when reading. Null input is
 * handled on both sides. A null object serializes to an empty string, and a null or empty string
 * deserializes to null, so the two methods invert each other for the missing case.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Elravo.Functions.WF;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor;

namespace Elravo.Functions.WF.Metadata
{
    public class EmailServerSettingInfo
    {
        public EmailServerSetting.Types.SendToEmailType Type { get; set;}
        public string Address { get; set;}
        public int Port { get; set;}
        public string UserName { get; set;}
        public string Password { get; set;}
        public bool ShouldUseAuth { get; set;}
        public bool ShouldUseCertificate { get; set;}
        public string RefreshToken {get; set;}
        public string AccessToken {get; set;}

        public EmailServerSettingInfo()
        {
          
        }

        public static string SerializeToJson(EmailServerSettingInfo info)
        {
            // Returning string.Empty pairs with the IsNullOrEmpty check in DeserializeFromJson,
            // which turns that empty string back into null.
            if( info == null )
            {
                return string.Empty;
            }

            using (MemoryStream msObj = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Container));
                // All nine values, including the password and both tokens, are written as plain
                // JSON members of the container.
                serializer.WriteObject(msObj, new Container(info));
                byte[] json = msObj.ToArray();
                return Encoding.UTF8.GetString(json, 0, json.Length);
            }
        }


        public static EmailServerSettingInfo DeserializeFromJson(string jsonStr)
        {
            if (string.IsNullOrEmpty(jsonStr))
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonStr)))
            {
                DataContractJsonSerializer serializerIndexSet = new DataContractJsonSerializer(typeof(Container));
                // The as cast gives null for a non-Container result; the implicit operator below
                // maps null to null and otherwise copies each member into a new
                // EmailServerSettingInfo.
                return serializerIndexSet.ReadObject(ms) as Container;
            }
        }

        [DataContract]
        class Container
        {
            [DataMember]
            public EmailServerSetting.Types.SendToEmailType Type { get; private set; }

            [DataMember]
            public string Address { get; private set; }

            [DataMember]
            public int Port { get; private set; }

            [DataMember]
            public string UserName { get; private set; }

            [DataMember]
            public string Password { get; private set; }

            [DataMember]
            public bool ShouldUseAuth { get; private set; }

            [DataMember]
            public bool ShouldUseCertificate { get; private set; }

            [DataMember]
            public string RefreshToken { get; private set; }

            [DataMember]
            public string AccessToken { get; private set; }

            public Container(EmailServerSettingInfo info)
            {
                if (info == null)
                {
                    // Reached only by direct construction with null, since SerializeToJson returns
                    // early for a null argument.
                    throw new ArgumentNullException();
                }

                Type = info.Type;
                Address = info.Address;
                // Port is an int with no range check, so any value, zero or negative included,
                // round-trips unchanged.
                Port = info.Port;
                UserName = info.UserName;
                Password = info.Password;
                ShouldUseAuth = info.ShouldUseAuth;
                ShouldUseCertificate = info.ShouldUseCertificate;
                RefreshToken = info.RefreshToken;
                AccessToken = info.AccessToken;
            }

            public Container() { }

            public static implicit operator EmailServerSettingInfo(Container container)
            {
                if (container == null)
                {
                    return null;
                }

                return new EmailServerSettingInfo
                {
                    Type = container.Type,
                    Address = container.Address,
                    Port = container.Port,
                    UserName = container.UserName,
                    Password = container.Password,
                    ShouldUseAuth = container.ShouldUseAuth,
                    ShouldUseCertificate = container.ShouldUseCertificate,
                    RefreshToken = container.RefreshToken,
                    AccessToken = container.AccessToken
                };
            }
        }
    }
}
