/*
 * Defines the XML shape of an application's update-file request and answer, and builds those
 * requests. For an application with several installed versions, the helper makes one request per
 * version. Each request pairs the OS data with the application's name and language and with that
 * version's id and number. The version is kept as the key, so the answer to each request can be
 * matched back to it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    /// <summary>
    /// Application part of the request: Name and Language come from the application as a whole,
    /// while Id and Version come from one of its versions.
    /// </summary>
    public class AppliInfo
    {
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }
        [XmlElement(ElementName = "Language")]
        public string Language { get; set; }
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
    }

    /// <summary>
    /// The update-file request for one version of one application.
    /// </summary>
    [XmlRoot(ElementName = "RequestInfo")]
    public class RequestInfoForAppliUpdateFile
    {
        [XmlElement(ElementName = "OsInfo")]
        public OsInfo OsInfo { get; set; }
        [XmlElement(ElementName = "AppliInfo")]
        public AppliInfo AppliInfo { get; set; }
        /// <summary>
        /// Written as the integer value of the InspectMode enum, not as its name.
        /// </summary>
        [XmlElement(ElementName = "InspectMode")]
        public int InspectMode { get; set; }
    }

    /// <summary>
    /// Uses the same root name as the update-tool answer, so the extension method the caller picks
    /// decides which of the two types is read.
    /// </summary>
    [XmlRoot(ElementName = "ResponseInfo")]
    public class ResponseInfoForAppliUpdateFile
    {
        [XmlElement(ElementName = "UpdateInfo")]
        public UpdateInfo UpdateInfo { get; set; }
    }

    /// <summary>
    /// The pairs are built at call time with ToList, and OSVersion and Locale are read once for
    /// each version. An application with no versions gives an empty list.
    /// </summary>
    static class RequestInfoHelperForApplication
    {
        /// <summary>
        /// One request per installed version, keyed by that version.
        /// </summary>
        public static List<KeyValuePair<ApplicationVersion, RequestInfoForAppliUpdateFile>> ToRequestInfoForAppliUpdateFile(
            ApplicationsInformation applicationInformation, IOSEnviroment osEnviroment, InspectMode mode)
            => applicationInformation.ApplicationVersions.Select(v => new KeyValuePair<ApplicationVersion, RequestInfoForAppliUpdateFile>(v,
                new RequestInfoForAppliUpdateFile
                {
                    OsInfo = new OsInfo { Version = osEnviroment.OSVersion, Locale = osEnviroment.Locale },
                    AppliInfo = new AppliInfo
                    {
                        Name = applicationInformation.Name,
                        Id = v.ApplicationID,
                        Language = applicationInformation.Language,
                        Version = v.Version
                    },
                    InspectMode = (int)mode
                })).ToList();
    }
}
