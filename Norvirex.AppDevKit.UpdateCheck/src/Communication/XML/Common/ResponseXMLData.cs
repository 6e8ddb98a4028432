using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common
{
    /// <summary>
    /// Whether the server offers a newer version.
    /// </summary>
    public enum VersionCheckResult
    {
        UpdateDoesnotExist,
        UpdateExists,
    }

    /// <summary>
    /// The server's answer for one firmware or application version.
    /// </summary>
    public class UpdateInfo
    {
        [XmlElement(ElementName = "VersionCheck")]
        public VersionCheckResult VersionCheck { get; set; }
        [XmlElement(ElementName = "LatestVersion")]
        public string LatestVersion { get; set; }
        [XmlElement(ElementName = "Path")]
        public string Path { get; set; }
    }
}
