using System.Collections.Generic;
using System.Xml.Serialization;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// One firmware (or application) entry of the answer, keyed by the Id that was sent.
    /// </summary>
    public class ResponseFirmInfo : UpdateInfo
    {
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// The answer for one ModelInfo of the request, keyed by its OrderNumber.
    /// </summary>
    public class ResponseModelInfo
    {
        [XmlElement(ElementName = "OrderNumber")]
        public string OrderNumber { get; set; }
        [XmlElement(ElementName = "FirmInfo")]
        public List<ResponseFirmInfo> FirmInfo { get; set; }
    }

    [XmlRoot(ElementName = "ResponseInfo")]
    public class ResponseInfo
    {
        [XmlElement(ElementName = "ModelInfo")]
        public List<ResponseModelInfo> ModelInfo { get; set; }
    }
}
