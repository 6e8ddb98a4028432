// Query2 (written from its callers): writes query results as the XML the app reads (Elravo.Functions DeviceStatus, FaxMemoryInfo, SecureFunctionLockClass, ReplaceCountInfo; Elravo.Common FirmwareInfo).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.ReplaceCountInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    internal static class QueryXml
    {
        /// <summary>
        /// Written into the device status, firmware and scan count documents. The lock, replace
        /// count and fax documents carry no version.
        /// </summary>
        internal const string FormatVersion = "1.0";

        /// <summary>
        /// Writes a value as both its number and its name: IdString("X", 2, "Two") gives
        /// &lt;X&gt;&lt;ID&gt;2&lt;/ID&gt;&lt;String&gt;Two&lt;/String&gt;&lt;/X&gt;.
        /// </summary>
        internal static XElement IdString(string name, int id, string text) => new XElement(name, new XElement("ID", id), new XElement("String", text));
    }

    public static class StatusInformationXmlHelper
    {
        public static string ToXMLString(StatusInformation status, SecureFucntionLockInformation lockInfo, SubscInformation subscInfo)
        {
            // The child order is fixed: version, code, message, status type, supply method and
            // supplies. A null message becomes an empty element. Supplies is enumerated directly,
            // so it must not be null.
            var root = new XElement("DeviceStatusInformation",
                new XElement("FormatVersion", QueryXml.FormatVersion),
                new XElement("StatusCode", status.StatusCode),
                new XElement("StatusMessage", status.StatusMessage ?? string.Empty),
                QueryXml.IdString("StatusType", (int)status.StatusType, status.StatusType.ToString()),
                QueryXml.IdString("SupplyMethodType", (int)status.MethodType, status.MethodType.ToString()),
                new XElement("Supplies", status.Supplies.Select(Supply)));
            // A null lockInfo or subscInfo omits its element entirely rather than writing an empty
            // one.
            if (lockInfo != null) root.Add(SecureFunctionLock(lockInfo));
            if (subscInfo != null)
            {
                root.Add(new XElement("SubscInformation",
                    new XElement("InSubscriptionMode", subscInfo.IsInSubscriptionMode),
                    new XElement("ShouldDisplayInkLow", subscInfo.ShouldDisplayInkLow),
                    new XElement("ShouldDisplaySupplyEcomSite", subscInfo.ShouldDisplaySupplyEcomSite),
                    new XElement("ShouldDisplayLifePageStatus", subscInfo.ShouldDisplayLifePageStatus),
                    new XElement("ShouldDisplayLifePageAnnotation", subscInfo.ShouldDisplayLifePageAnnotation),
                    new XElement("IsEcoProRental", subscInfo.IsEcoProRental)));
            }
            // Added after the optional blocks, so AdditionalMessage and SolutionStatusFlag are
            // always the last two children. A null message becomes empty.
            root.Add(new XElement("AdditionalMessage", status.AdditionalMessage ?? string.Empty));
            root.Add(new XElement("SolutionStatusFlag", status.SolutionStatusFlag));
            // XElement.ToString gives indented text without an XML declaration.
            return root.ToString();
        }

        public static string ToXMLString(SecureFucntionLockInformation lockInfo)
        {
            // Writes the bare lock element, with no root wrapper and no FormatVersion.
            return SecureFunctionLock(lockInfo).ToString();
        }

        public static string ToXMLString(ReplaceCountInformation info)
        {
            // Writes the four replace counts in a fixed order, with no FormatVersion.
            return new XElement("ReplaceCountInformation",
                new XElement("BlackInkTonnerReplaceCount", info.BlackInkTonnerReplaceCount),
                new XElement("CyanInkTonnerReplaceCount", info.CyanInkTonnerReplaceCount),
                new XElement("MagentaInkTonnerReplaceCount", info.MagentaInkTonnerReplaceCount),
                new XElement("YellowInkTonnerReplaceCount", info.YellowInkTonnerReplaceCount)).ToString();
        }

        private static XElement SecureFunctionLock(SecureFucntionLockInformation lockInfo)
        {
            // The state is written as "On" or "Off". Each locked function becomes its own Function
            // element, so an empty list gives an empty LockedFunctions element.
            return new XElement("SecureFunctionLock",
                new XElement("State", lockInfo.IsEnabled ? "On" : "Off"),
                new XElement("LockedFunctions", lockInfo.LockedFunctions.Select(f => new XElement("Function", f))));
        }

        private static XElement Supply(ISupplyStatus supply)
        {
            // Every supply gets CurrentNum and MaxNum. The type tests below decide which further
            // children are added.
            var element = new XElement("SupplyStatus", new XElement("CurrentNum", supply.CurrentNum), new XElement("MaxNum", supply.MaxNum));
            // Ink and toner supplies add their color and status type. Paper supplies add their
            // tray. Any other ISupplyStatus keeps only the two numbers.
            if (supply is InkTonnerSupplyStatus ink)
            {
                element.Add(QueryXml.IdString("SupplyType", (int)ink.Color, ink.Color.ToString()));
                element.Add(QueryXml.IdString("SupplyStatusType", (int)ink.StatusType, ink.StatusType.ToString()));
                // The model number element appears only when the model number is non-empty.
                if (!string.IsNullOrEmpty(ink.ModelNumber)) element.Add(new XElement("SupplyModelNumber", ink.ModelNumber));
            }
            else if (supply is PaperSupplyStatus paper)
            {
                element.Add(QueryXml.IdString("SupplyType", (int)paper.PaperTray, paper.PaperTray.ToString()));
            }
            return element;
        }
    }

    public static class FirmwareInformationXmlHelper
    {
        public static string ToXMLString(FirmwareInformation info)
        {
            // Null strings become empty elements. A null FirmVersions list becomes an empty
            // FirmVersions element. Each version is written as a pair of ID and version.
            return new XElement("FirmwareInformation",
                new XElement("FormatVersion", QueryXml.FormatVersion),
                new XElement("ModelName", info.ModelName ?? string.Empty),
                new XElement("Serial", info.SerialNumber ?? string.Empty),
                new XElement("Spec", info.Spec ?? string.Empty),
                new XElement("FirmVersions", (info.FirmVersions ?? new List<FirmwareVersion>()).Select(v =>
                    new XElement("FirmVersion", new XElement("FirmID", v.FirmID), new XElement("Version", v.Version))))).ToString();
        }
    }

    public static class ScanCountInformationXmlHelper
    {
        public static string ToXMLString(List<ScanCountInformation> counts)
        {
            // Writes one ScanCount per entry, in list order. An empty list leaves only
            // FormatVersion, and a null list throws.
            return new XElement("ScanCountInformation",
                new XElement("FormatVersion", QueryXml.FormatVersion),
                counts.Select(c => new XElement("ScanCount", QueryXml.IdString("SourceType", (int)c.SourceType, c.SourceType.ToString()), new XElement("Count", c.ScanCount)))).ToString();
        }
    }

    public static class FaxMemoryInformationXmlHelper
    {
        public static string ToXmlString(FaxMemoryInformation info)
        {
            // The values are grouped under ReceivedMode and FaxMemoryCount, with no FormatVersion.
            // Each value is written as XElement formats it.
            return new XElement("FaxMemoryInformation",
                new XElement("ReceivedMode", new XElement("CurrentMode", info.CurrentMode)),
                new XElement("FaxMemoryCount",
                    new XElement("Current", info.Current), new XElement("New", info.New), new XElement("Max", info.Max), new XElement("State", info.State))).ToString();
        }
    }

    public static class XmlExtensions
    {
        /// <summary>
        /// The object written by XmlSerializer, as text.
        /// </summary>
        public static string Serialize(this IXml self)
        {
            using (var writer = new System.IO.StringWriter())
            {
                // The serializer is built for the runtime type, so the members of the concrete
                // class are written, not only those of IXml. StringWriter makes the declaration
                // name utf-16.
                new XmlSerializer(self.GetType()).Serialize(writer, self);
                return writer.ToString();
            }
        }
    }
}
