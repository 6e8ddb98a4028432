/*
 * Firmware update methods; XmlSerializer writes each by member name, since the three XmlEnum names
 * match their members.
 */
using System.Xml.Serialization;

namespace Elravo.Common.Device
{
    [XmlRoot(ElementName = "Method")]
    public enum Method
    {
        [XmlEnum(Name = "Off")]        Off = 0,
        [XmlEnum(Name = "AutoCheck")]  AutoCheck = 1,
        [XmlEnum(Name = "AutoUpdate")] AutoUpdate = 2,
        App = 3,
        BeforeUpdate = 4,
        Auto = 5,
        Check = 6,
        NotSet = 7,
    }
}
