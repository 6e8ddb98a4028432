using Elravo.Common.Error;
using Elravo.Functions.Device;
using System;
using System.Collections.Generic;
using System.Text;

namespace Elravo.Functions.ADK
{
    /// <summary>
    /// Query function return value type (V2)
    /// </summary>
    public class Query2Result
    {
        /// <summary>
        /// Executed result of Query function (V2)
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
        public Query2Result(ElravoCoreErrorCode errorCode, String xml)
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
            // The XML starts on its own line so multi-line documents stay readable in logs. A null
            // XML prints as nothing after the label.
            text.AppendLine("XML: " + Environment.NewLine + XML);
            return text.ToString();
        }
    }

    /// <summary>
    /// Query2Capabilities function return value type (V2)
    /// </summary>
    public class Query2CapabilitiesResult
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
        public Query2CapabilitiesResult(ElravoCoreErrorCode errorCode, List<QueryCapability> capabilities)
        {
            ErrorCode = errorCode;
            // The list is copied, so later changes to the caller's list do not reach this result.
            // A null input stays null rather than becoming empty.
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
            // Capabilities go on a single line, each followed by a comma, including the last.
            // There is no line break at the end.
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
