/*
 * Defines the XML shapes used to serialize a firmware update setup, and the extension methods that
 * copy a FirmwareUpdateSetup into them. ToXML maps each domain part to its XML counterpart, and
 * ToXMLString passes that result to Serialize. The DaysOfWeek here is a separate settable class
 * that shares the domain type's name and bitmask layout. Inside this namespace the unqualified
 * name means this XML class.
 */
using System.Xml.Serialization;
using Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML;

namespace Rendatix.AppDevKit.Query2.LibraryInterface.QueryXML
{
    [XmlRoot(ElementName = "FirmwareUpdateSetup")]
    public class FirmwareUpdateSetupXml : IXml
    {
        [XmlElement(ElementName = "Capability")]
        public CapabilityXml Capability { get; set; } = null!;

        [XmlElement(ElementName = "Method")]
        public MethodXml Method { get; set; }
        [XmlElement(ElementName = "DaysOfWeek")]
        public DaysOfWeek DaysOfWeek { get; set; } = null!;
        [XmlElement(ElementName = "TimeFrom")]
        public TimeXml TimeFrom { get; set; } = null!;
        [XmlElement(ElementName = "TimeTo")]
        public TimeXml TimeTo { get; set; } = null!;
        /// <summary>
        /// Starts as "1.0" on every new instance. The ToXML mapping does not set it, so serialized
        /// output carries this default.
        /// </summary>
        [XmlElement(ElementName = "FormatVersion")]
        public string FormatVersion { get; set; } = "1.0";
    }

    [XmlRoot(ElementName = "Capability")]
    public class CapabilityXml
    {
        [XmlElement(ElementName = "All")]
        public bool All { get; set; }
        [XmlElement(ElementName = "AutoCheck")]
        public bool AutoCheck { get; set; }
        [XmlElement(ElementName = "AutoUpdate")]
        public bool AutoUpdate { get; set; }
    }
    /// <summary>
    /// XmlSerializer needs the public get/set properties and the parameterless constructor below.
    /// The private _byte is not serialized.
    /// </summary>
    [XmlRoot(ElementName = "DaysOfWeek")]
    public class DaysOfWeek
    {
        [XmlElement(ElementName = "Sunday")]
        public bool Sunday { get; set; }
        [XmlElement(ElementName = "Monday")]
        public bool Monday { get; set; }
        [XmlElement(ElementName = "Tuesday")]
        public bool Tuesday { get; set; }
        [XmlElement(ElementName = "Wednesday")]
        public bool Wednesday { get; set; }
        [XmlElement(ElementName = "Thursday")]
        public bool Thursday { get; set; }
        [XmlElement(ElementName = "Friday")]
        public bool Friday { get; set; }
        [XmlElement(ElementName = "Saturday")]
        public bool Saturday { get; set; }
        private byte _byte
        {
            get
            {
                byte returnValue = 0;
                if (Sunday) returnValue |= (byte)0x01;
                if (Monday) returnValue |= (byte)0x02;
                if (Tuesday) returnValue |= (byte)0x04;
                if (Wednesday) returnValue |= (byte)0x08;
                if (Thursday) returnValue |= (byte)0x10;
                if (Friday) returnValue |= (byte)0x20;
                if (Saturday) returnValue |= (byte)0x40;
                return returnValue;
            }
        }
        public DaysOfWeek() { }
        /// <summary>
        /// Uses the same bit layout as the domain DaysOfWeek, 0x01 for Sunday up to 0x40 for
        /// Saturday, so a byte copied between the two types keeps the same days. For example, 0x41
        /// sets Sunday and Saturday.
        /// </summary>
        public DaysOfWeek(byte value)
        {
            Sunday = (value & (byte)0x01) > 0;
            Monday = (value & (byte)0x02) > 0;
            Tuesday = (value & (byte)0x04) > 0;
            Wednesday = (value & (byte)0x08) > 0;
            Thursday = (value & (byte)0x10) > 0;
            Friday = (value & (byte)0x20) > 0;
            Saturday = (value & (byte)0x40) > 0;
        }
        /// <summary>
        /// Null converts to 0. Otherwise the flags are packed back into the bitmask.
        /// </summary>
        public static implicit operator byte(DaysOfWeek daysOfWeek)
        {
            if (daysOfWeek == null)
            {
                return 0;
            }
            return daysOfWeek._byte;
        }
        public static implicit operator DaysOfWeek(byte b)
            => new DaysOfWeek(b);
    }

    /// <summary>
    /// Carries only hour and minute as bytes. No range check is applied, so values are written as
    /// given.
    /// </summary>
    [XmlRoot(ElementName ="Time")]
    public class TimeXml
    {

        [XmlElement(ElementName = "Hour")]
        public byte Hour { get; set; }
        [XmlElement(ElementName = "Minute")]
        public byte Minute { get; set; }
    }
}

namespace Rendatix.AppDevKit.Query2.LibraryInterface.QueryXML
{
    public static class FirmwareUpdateSetupXmlHelper
    {
        /// <summary>
        /// Builds the XML object with ToXML and returns what its Serialize extension produces.
        /// </summary>
        public static string ToXMLString(this Device.DeviceInfo.FirmwareUpdateSetup.FirmwareUpdateSetup self)
            => ToXML(self).Serialize();

        public static FirmwareUpdateSetupXml ToXML(this Device.DeviceInfo.FirmwareUpdateSetup.FirmwareUpdateSetup self)
        {
            // Days are passed as a byte: the domain DaysOfWeek's implicit byte conversion packs
            // the flags, and the XML DaysOfWeek constructor unpacks them, so Tuesday alone travels
            // as 0x04. Capability and both times go through the private ToXML overloads below.
            return new FirmwareUpdateSetupXml
            {
                Capability = self.Capability.ToXML(),
                Method = (MethodXml)self.Method,
                DaysOfWeek = new DaysOfWeek((byte)self.DaysOfWeek),
                TimeFrom = self.TimeFrom.ToXML(),
                TimeTo = self.TimeTo.ToXML(),
            };

        }
        /// <summary>
        /// Copies the three capability flags one to one.
        /// </summary>
        private static CapabilityXml ToXML(this Device.DeviceInfo.FirmwareUpdateSetup.Capability self)
        {
            return new CapabilityXml
            {
                All = self.All,
                AutoCheck = self.AutoCheck,
                AutoUpdate = self.AutoUpdate
            };

        }

        /// <summary>
        /// Copies hour and minute unchanged, so TimeXml holds the same raw bytes that the Time
        /// held.
        /// </summary>
        private static TimeXml ToXML(this Device.DeviceInfo.FirmwareUpdateSetup.Time self)
        {
            return new TimeXml
            {
                Hour = self.Hour,
                Minute = self.Minute,
            };
        }
    }
}
