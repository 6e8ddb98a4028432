/*
 * Turns the update-tool request and the application update-file request into XML text, and turns
 * answer XML back into the matching response types. Each call creates its own XMLManager, so no
 * serializer state carries from one call to the next.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Utility;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common
{
    /// <summary>
    /// Serializes the requests and deserializes the server's answers.
    /// </summary>
    static class XMLExtensions
    {
        public static string ToXMLString(this RequestInfo request) => new XMLManager().Serialize(request);

        public static string ToXMLString(this RequestInfoForAppliUpdateFile request) => new XMLManager().Serialize(request);

        /// <summary>
        /// The object result is cast, so a null result stays null, and any result of another type
        /// throws InvalidCastException.
        /// </summary>
        public static ResponseInfo ToResponseInfo(this string xml)
            => (ResponseInfo)new XMLManager().Deserialize(xml, typeof(ResponseInfo));

        public static ResponseInfoForAppliUpdateFile ToResponseInfoForAppliUpdateFile(this string xml)
            => (ResponseInfoForAppliUpdateFile)new XMLManager().Deserialize(xml, typeof(ResponseInfoForAppliUpdateFile));
    }
}
