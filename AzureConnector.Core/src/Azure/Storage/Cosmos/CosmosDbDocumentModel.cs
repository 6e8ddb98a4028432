/*
 * Holds one stored document's identifier, key, document type and untyped payload as plain settable
 * properties.
 */
using Microsoft.Azure.Documents;

namespace AzureConnector.Core.Azure.Storage.Cosmos
{
     public class CosmosDbDocumentModel
    {
        public string Id { get; set; }

        public string Key { get; set; }

        public DocumentType DocumentType { get; set; }

        public object Data { get; set; }   
    }   
}
