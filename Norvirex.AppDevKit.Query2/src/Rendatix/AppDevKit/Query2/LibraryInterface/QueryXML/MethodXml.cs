/*
 * Defines the XML form of the firmware update method, and each member serializes under a name
 * identical to its identifier.
 */
using System.Xml.Serialization;

namespace Rendatix.AppDevKit.Query2.LibraryInterface.QueryXML
{
    /// <summary>
    /// Off, AutoCheck and AutoUpdate take implicit values 0, 1 and 2, which Method copies.
    /// </summary>
    [XmlRootAttribute(ElementName = "Method")]
    public enum MethodXml
    {
        /// <summary>
        /// OFF
        /// </summary>
        [XmlEnum(Name = "Off")]
        Off,

        /// <summary>
        /// 自動更新チェック
        /// </summary>
        [XmlEnum(Name = "AutoCheck")]
        AutoCheck,

        /// <summary>
        /// 自動更新
        /// </summary>
        [XmlEnum(Name = "AutoUpdate")]
        AutoUpdate
    }
}
