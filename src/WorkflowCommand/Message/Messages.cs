/*
 * Data contracts for the JSON bodies of the workflow commands, with one request type and one
 * response type per command. Each DataMember Name fixes the JSON key, so renaming a C# property is
 * harmless, but changing a Name breaks the other side. A detail response reuses the WorkflowInfo
 * members and nests WorkflowParameter, ScanParameter and Resolution beneath them. The execute
 * responses carry no fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WorkflowCommand.Message
{
    // Bodies of the workflow commands (Definition.CommandKind) between a device and the app,
    // serialized as JSON.

    [DataContract]
    public class ListWorkflowsRequest
    {
        [DataMember(Name = "modelName")]
        public string ModelName { get; set; }
        [DataMember(Name = "serialNumber")]
        public string SerialNumber { get; set; }
        /// <summary>
        /// With DataContract serializers, a key missing from incoming JSON leaves this int at 0
        /// rather than failing. Both ints are always written on output, even when they are 0.
        /// </summary>
        [DataMember(Name = "startIndex")]
        public int StartIndex { get; set; }
        [DataMember(Name = "count")]
        public int Count { get; set; }
        [DataMember(Name = "sortOrder")]
        public SortOrder SortOrder { get; set; }
    }

    [DataContract]
    public class ListWorkflowsResponse
    {
        [DataMember(Name = "workflows")]
        public List<WorkflowInfo> Workflows { get; set; }
        [DataMember(Name = "nextPage")]
        public bool NextPage { get; set; }
    }

    [DataContract]
    public class WorkflowInfo
    {
        [DataMember(Name = "user")]
        public string User { get; set; }
        [DataMember(Name = "id")]
        public string ID { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "description")]
        public string Description { get; set; }
        /// <summary>
        /// Kept as text, so deserializing never parses or checks a date, and the value is passed on
        /// exactly as received.
        /// </summary>
        [DataMember(Name = "date")]
        public string Date { get; set; }
    }

    [DataContract]
    public class GetWorkflowDetailRequest
    {
        [DataMember(Name = "id")]
        public string ID { get; set; }
    }

    [DataContract]
    public class GetWorkflowDetailResponse : WorkflowInfo
    {
        [DataMember(Name = "parameter")]
        public WorkflowParameter Parameter { get; set; }
    }

    [DataContract]
    public class WorkflowParameter
    {
        [DataMember(Name = "outputFileType")]
        public FileType OutputFileType { get; set; }
        [DataMember(Name = "multiPageFile")]
        public bool MultiPageFile { get; set; }
        [DataMember(Name = "scanParameter")]
        public ScanParameter ScanParameter { get; set; }
    }

    [DataContract]
    public class ScanParameter
    {
        [DataMember(Name = "documentSize")]
        public DocumentSize DocumentSize { get; set; }
        [DataMember(Name = "color")]
        public ScanColorType Color { get; set; }
        [DataMember(Name = "duplex")]
        public Duplex Duplex { get; set; }
        [DataMember(Name = "resolution")]
        public Resolution Resolution { get; set; }
    }

    [DataContract]
    public class Resolution
    {
        [DataMember(Name = "width")]
        public int Width { get; set; }
        [DataMember(Name = "height")]
        public int Height { get; set; }
    }

    [DataContract]
    public class ExecuteWorkflowRequest
    {
        [DataMember(Name = "id")]
        public string ID { get; set; }
    }

    /// <summary>
    /// With no data members this serializes to an empty JSON object, and any keys in an incoming
    /// body are ignored.
    /// </summary>
    [DataContract]
    public class ExecuteWorkflowResponse
    {
    }

    [DataContract]
    public class ExecuteButtonWorkflowRequest
    {
        [DataMember(Name = "modelName")]
        public string ModelName { get; set; }
        [DataMember(Name = "serialNumber")]
        public string SerialNumber { get; set; }
        /// <summary>
        /// This is a string on the wire, so the JSON value is quoted text, unlike the int fields of
        /// ListWorkflowsRequest.
        /// </summary>
        [DataMember(Name = "buttonNumber")]
        public string ButtonNumber { get; set; }
    }

    [DataContract]
    public class ExecuteButtonWorkflowResponse
    {
    }
}
