using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.Device;
using System;
using System.Collections.Generic;
using System.Text;
namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Event data carrying updated device information
    /// </summary>
    public class DeviceUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Updated device information
        /// </summary>
        public DeviceInfoCapability UpdatedDeviceInfo { get; set; }
    }

    /// <summary>
    /// Query function return value type
    /// </summary>
    public class QueryResult
    {
        /// <summary>
        /// Executed result of Query function
        /// </summary>
        public ElravoCoreErrorCode ErrorCode { get; private set; }

        /// <summary>
        /// Query string in XML format
        /// </summary>
        public String XML { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="errorCode">Executed result of Query function</param>
        /// <param name="xml">Query string in XML format</param>
        public QueryResult(ElravoCoreErrorCode errorCode, String xml)
        {
            // Both values are stored as given; XML may be null.
            this.ErrorCode = errorCode;
            this.XML = xml;
        }

        /// <summary>
        /// Get string which completes an explanation of this object
        /// </summary>
        /// <returns>String which completes an explanation of this object</returns>
        public override String ToString()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("ElravoCoreErrorCode: " + ErrorCode.ToString());
            // The XML goes on its own line below the label; a null XML prints as nothing after it.
            text.AppendLine("XML: " + Environment.NewLine + XML);
            return text.ToString();
        }
    }

    /// <summary>
    ///  Query function return value type
    /// </summary>
    public class QueryCapabilitiesResult
    {
        /// <summary>
        /// Executed result of Query2Capability function
        /// </summary>
        public ElravoCoreErrorCode ErrorCode { get; private set; }

        /// <summary>
        /// The collection of the capabilities.
        /// </summary>
        public List<QueryCapability> Capabilities { get; private set; }

        /// <summary>
        /// Constructor (V2)
        /// </summary>
        /// <param name="errorCode">Executed result of Query2Capability function</param>
        /// <param name="capabilities">The collection of the capabilities.</param>
        public QueryCapabilitiesResult(ElravoCoreErrorCode errorCode, List<QueryCapability> capabilities)
        {
            ErrorCode = errorCode;
            // The list is copied, so later changes to the caller's list do not show here. Null
            // stays null, so callers must check before iterating.
            if (capabilities != null)
                Capabilities = new List<QueryCapability>(capabilities);
            else
                Capabilities = null;
        }

        /// <summary>
        /// Get string which completes an explanation of this object
        /// </summary>
        /// <returns>String which completes an explanation of this object</returns>
        public override String ToString()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("ElravoCoreErrorCode: " + ErrorCode.ToString());
            // Entries are appended on one line, each followed by a comma, with no trailing line
            // break.
            text.Append("QueryCapability: ");
            if (Capabilities != null)
            {
                foreach (QueryCapability cc in Capabilities)
                    text.Append(cc.ToString() + ",");
            }
            return text.ToString();
        }
    }
}
