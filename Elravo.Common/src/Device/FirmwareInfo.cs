/*
 * XML-serializable firmware information read from or written as a FirmwareInformation element,
 * holding model, serial, spec and a list of per-firmware ID and version pairs, with ToString
 * giving a tab-indented text dump.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Elravo.Common.Device
{
    [XmlRoot( ElementName = "FirmwareInformation" )]
    public class FirmwareInfo
    {
        [XmlElement( ElementName = "FormatVersion" )]
        public string FormatVersion { get; set; }

        [XmlElement( ElementName = "ModelName" )]
        public string ModelName { get; set; }

        [XmlElement( ElementName = "Serial" )]
        public string Serial { get; set; }

        [XmlElement( ElementName = "Spec" )]
        public string Spec { get; set; }

        [XmlElement( ElementName = "FirmVersions" )]
        public FirmVersionsClass FirmVersions { get; set; }

        public override string ToString( )
        {
            // Starts from null; C# concatenation treats null as empty, so the result begins with
            // the header.
            string str = null;
            str += $"FirmwareInformation:\n";
            str += $"\tFormatVersion: {FormatVersion}\n";
            str += $"\tModelName: {ModelName}\n";
            str += $"\tSerial: {Serial}\n";
            str += $"\tSpec: {Spec}\n";
            str += $"\tFirmVersions:\n";
            // With two list entries this writes two FirmVersion blocks; a missing FirmVersions
            // element or list writes a single null line instead.
            if ( FirmVersions != null && FirmVersions.FirmVersion != null )
            {
            foreach ( var v in FirmVersions.FirmVersion )
            {
                str += "\t\tFirmVersion:\n";
                str += $"\t\t\tFirmID: {v.FirmID}\n";
                str += $"\t\t\tVersion: {v.Version}\n";
            }
            }
            else
            {
                str += "\t\tnull\n";
            }
            return str;
        }



        public class FirmVersionsClass
        {
            /// <summary>
            /// XmlElement on the list makes each FirmVersion a direct repeated child of
            /// FirmVersions, with no extra wrapper element.
            /// </summary>
            [XmlElement( ElementName = "FirmVersion" )]
            public List<FirmVersionClass> FirmVersion { get; set; }
        }

        public class FirmVersionClass
        {
            [XmlElement( ElementName = "FirmID" )]
            public string FirmID { get; set; }

            [XmlElement( ElementName = "Version" )]
            public string Version { get; set; }
        }

    }
}
