/*
 * Defines the XmlSerializer shape of an update-check request. A RequestInfo root holds tool
 * settings with the OS version and locale, plus models that each list their installed firmware by
 * ID and version. Because the List properties carry XmlElement, each item is written as a repeated
 * sibling element with no wrapping list element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    [XmlRoot(ElementName = "OsInfo")]
    public class OsInfo
    {
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
        [XmlElement(ElementName = "Locale")]
        public string Locale { get; set; }
    }

    [XmlRoot(ElementName = "FirmupdateToolSetting")]
    public class FirmupdateToolSetting
    {
        [XmlElement(ElementName = "OsInfo")]
        public OsInfo OsInfo { get; set; }
    }

    [XmlRoot(ElementName = "FirmInfo")]
    public class FirmInfo
    {
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
    }

    [XmlRoot(ElementName = "ModelInfo")]
    public class ModelInfo
    {
        [XmlElement(ElementName = "OrderNumber")]
        public string OrderNumber { get; set; }
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "Spec")]
        public string Spec { get; set; }
        [XmlElement(ElementName = "Target")]
        public string Target { get; set; }
        /// <summary>
        /// A model with several firmware entries yields several FirmInfo elements directly inside
        /// its ModelInfo.
        /// </summary>
        [XmlElement(ElementName = "FirmInfo")]
        public List<FirmInfo> FirmInfo { get; set; }
    }

    [XmlRoot(ElementName = "RequestInfo")]
    public class RequestInfo
    {
        [XmlElement(ElementName = "FirmupdateToolSetting")]
        public FirmupdateToolSetting FirmupdateToolSetting { get; set; }
        [XmlElement(ElementName = "ModelInfo")]
        public List<ModelInfo> ModelInfo { get; set; }
        /// <summary>
        /// Initial values, so a request built without setting these still sends Version 3.0 and
        /// DisplayLevel 0.
        /// </summary>
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; } = "3.0";
        [XmlElement(ElementName = "DisplayLevel")]
        public string DisplayLevel { get; set; } = "0";
    }
}
