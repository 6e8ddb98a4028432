/*
 * Wraps one DocumentClient bound to a single collection, and stores, finds and deletes
 * CosmosDbDocumentModel documents by key and document type. Each call blocks on the SDK's async
 * operations, so failures surface as exceptions from .Result. Lookups query across partitions,
 * while a delete first finds a match and then addresses it by id, with its key as partition key.
 * The instance owns the client and releases it through Dispose or the finalizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Azure.Documents.Client;

namespace AzureConnector.Core.Azure.Storage.Cosmos
{
    public class CosmosDbHelper : IDisposable
    {
        private readonly DocumentClient _client;

        private readonly Uri _collectionUrl;

        private readonly string _databaseId;

        private readonly string _collectionId;

        private bool _disposedValue;

        public CosmosDbHelper(Uri endpointUrl, string primaryKey, string databaseId, string collectionId)
        {
            _client = new DocumentClient(endpointUrl, primaryKey);
            // The collection link is built once here, and the ids are kept as well because a
            // delete needs them to form a document link.
            _collectionUrl = UriFactory.CreateDocumentCollectionUri(databaseId, collectionId);

            _databaseId = databaseId;
            _collectionId = collectionId;
        }

        public void Insert(CosmosDbDocumentModel model)
        {
            // .Result waits for the insert, and errors come back wrapped in an AggregateException.
            var _ = _client.CreateDocumentAsync(_collectionUrl, model).Result;
        }

        public List<CosmosDbDocumentModel> FindByKeyAndType(string key, DocumentType type)
        {
            var feedOptions = new FeedOptions
            {
                EnableCrossPartitionQuery = true,
            };

            // The LINQ filter is translated into a query run by the service, and ToList runs it
            // and pulls every matching document.
            return _client.CreateDocumentQuery<CosmosDbDocumentModel>(_collectionUrl, feedOptions)
                .Where(r => r.Key == key && r.DocumentType == type).ToList();
        }

        public bool ExistsByKeyAndType(string key, DocumentType type)
        {
            var feedOptions = new FeedOptions()
            {
                EnableCrossPartitionQuery = true,
            };

            return _client.CreateDocumentQuery<CosmosDbDocumentModel>(_collectionUrl, feedOptions)
                .Where(r => r.Key == key && r.DocumentType == type).Any();
        }

        public void DeleteByKeyAndType(string key, DocumentType type)
        {
            // Only the first match is deleted, so other documents with the same key and type
            // remain.
            var model = FindByKeyAndType(key, type).FirstOrDefault();

            if (model == null)
            {
                return;
            }

            var option = new RequestOptions
            {
                PartitionKey = new Microsoft.Azure.Documents.PartitionKey(key)
            };

            var uri = UriFactory.CreateDocumentUri(_databaseId, _collectionId, model.Id);
            var _ = _client.DeleteDocumentAsync(uri, option).Result;
        }

        protected virtual void Dispose(bool disposing)
        {
            // _disposedValue makes later calls do nothing, so Dispose and the finalizer never
            // dispose the client twice.
            if (!_disposedValue)
            {
                _client?.Dispose();
                _disposedValue = true;
            }
        }

        ~CosmosDbHelper()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
