/*
 * Defines the Cosmos DB document that CosmosDbHelper writes and queries. Its JSON names come from
 * the JsonProperty attributes, and Key together with DocumentType selects documents.
 */
using Newtonsoft.Json;

namespace AzureConnector.Core.Azure.Storage.Cosmos
{
    /// <summary>
    /// Json Format：{"key" : "key", "data" : object, "DocumentType" : "Data/Command"}
    /// </summary>
    public class CosmosDbDocumentModel
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("data")]
        public object Data { get; set; }

        [JsonProperty("DocumentType")]
        public DocumentType DocumentType { get; set; }
    }

    public enum DocumentType
    {
        Data,
        Command
    }
}
