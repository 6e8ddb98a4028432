/*
 * Wraps one Azure table in async insert, replace, batch upsert, query and delete calls built on
 * the Cosmos Table SDK. Each constructor builds a CloudTableClient for an account endpoint and
 * binds the Table reference that every other method uses. Most write methods return a (result,
 * message) tuple whose message is empty on success and holds the exception text on failure, while
 * query methods return null on failure. Batch methods split their input into groups of 100 through
 * AzureUtil.Chunk, and every paged read goes through GetEntities, which follows continuation
 * tokens until the last segment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using AzureConnector.Core.Util;
using Microsoft.Azure.Cosmos.Table;

namespace AzureConnector.Core.Azure.Storage.Table
{
    public class TableHelper
    {
        readonly string _endPointFormat = $"https://{{0}}.table.core.windows.net?client-request-id={Guid.NewGuid().ToString()}";

        CloudTableClient TableClient { get; }

        CloudTable Table { get; }

        public TableHelper(string accountName, string accessKey, string tableName, bool isSasKey = false)
        {
            // With isSasKey set, accessKey is used as a SAS token and accountName only names the
            // endpoint; otherwise the pair forms shared-key credentials.
            var credential = isSasKey ? new StorageCredentials(accessKey) : new StorageCredentials(accountName, accessKey);
            // This sets credentials on the process-wide default proxy, so it affects every later
            // request that uses that proxy, not only this table.
            WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            var uri = new Uri(string.Format(CultureInfo.InvariantCulture, _endPointFormat, accountName));
            // A null configuration leaves the client on the SDK defaults.
            TableClient = new CloudTableClient(uri, credential, null);

            Table = TableClient.GetTableReference(tableName);
        }

        public TableHelper(Uri uriWithSasKey, IWebProxy proxy, string appId)
        {
            if (uriWithSasKey == null)
            {
                throw new ArgumentNullException(nameof(uriWithSasKey));
            }
            var tableName = uriWithSasKey.LocalPath.Replace("/", string.Empty);
            // The query string, leading '?' included, is taken as the SAS token; a URI without one
            // is rejected below.
            var sasKey = uriWithSasKey.Query;
            // Only scheme and host are kept for the endpoint, with appId as the client-request-id;
            // port and path are dropped.
            var uri = $"{uriWithSasKey.Scheme}://{uriWithSasKey.DnsSafeHost}?client-request-id={appId}";
            if (string.IsNullOrEmpty(sasKey))
            {
                throw new ArgumentException("The format of the URI could not be determined.");
            }
            var sCred = new StorageCredentials(sasKey);
            var failoverProxy = AzureUtil.CreateWebProxy(proxy);
            // The configuration stays null unless a non-default proxy has to be routed through
            // ProxySetter.
            var tableClientConfiguration = default(TableClientConfiguration);
            if (failoverProxy != null)
            {
                tableClientConfiguration = new TableClientConfiguration();
                // ProxySetter puts the proxy on the SDK's HTTP handler before each request.
                tableClientConfiguration.RestExecutorConfiguration.DelegatingHandler = new ProxySetter(failoverProxy);
            }

            TableClient = new CloudTableClient(new Uri(uri), sCred, tableClientConfiguration);

            Table = TableClient.GetTableReference(tableName);
        }

        public async Task<(TableResult, string)> InsertAsync<T>(T entity) where T : ITableEntity, new()
        {
            try
            {
                // Insert fails when a row with the same partition and row key already exists; the
                // catch turns that into the returned message.
                var operation = TableOperation.Insert(entity);
                var result = await Table.ExecuteAsync(operation).ConfigureAwait(false);
                return (result, string.Empty);
            }
            catch (Exception e)
            {
                return (null, e.Message);
            }
        }

        public async Task<(TableResult, string)> ReplaceAsync<T>(T entity) where T : ITableEntity, new()
        {
            try
            {
                // Replace sends the entity's ETag as its match condition, so a missing or
                // since-changed row makes the service reject it and the error comes back as the
                // message.
                var operation = TableOperation.Replace(entity);
                var result = await Table.ExecuteAsync(operation).ConfigureAwait(false);
                return (result, string.Empty);
            }
            catch (Exception e)
            {
                return (null, e.Message);
            }
        }

        public async Task<(IEnumerable<TableResult>, string)> InsertOrMergeBatchAsync<T>(IEnumerable<T> entities, CancellationToken cancel) where T : ITableEntity, new()
        {
            if (entities == null)
            {
                throw new ArgumentNullException(nameof(entities));
            }

            var results = new List<TableResult>();
            // 100 is the table service's limit of operations per batch, and all entities in one
            // batch must share a partition key or the service rejects that batch; 250 entities go
            // out as batches of 100, 100 and 50.
            foreach (var chunk in AzureUtil.Chunk(entities, 100))
            {
                var tableBatchOperation = new TableBatchOperation();
                foreach (var entity in chunk.ToList())
                {
                    // InsertOrMerge keeps stored properties that the new entity does not carry.
                    tableBatchOperation.Add(TableOperation.InsertOrMerge(entity));
                }

                try
                {
                    var result = await Table.ExecuteBatchAsync(tableBatchOperation, cancel).ConfigureAwait(false);
                    results.AddRange(result);
                }
                catch (Exception e)
                {
                    // Batches already committed stay written; their results are dropped and only
                    // the failing batch's message is returned.
                    return (null, e.Message);
                }
            }

            return (results, string.Empty);
        }

        public async Task<(IEnumerable<TableResult>, string)> InsertOrReplaceBatchAsync<T>(IEnumerable<T> entities, CancellationToken cancel) where T : ITableEntity, new()
        {
            if (entities == null)
            {
                throw new ArgumentNullException(nameof(entities));
            }

            var results = new List<TableResult>();
            foreach (var chunk in AzureUtil.Chunk(entities, 100))
            {
                var tableBatchOperation = new TableBatchOperation();
                foreach (var entity in chunk.ToList())
                {
                    // InsertOrReplace overwrites the whole stored row, so properties absent from
                    // the new entity are removed, unlike the merge variant.
                    tableBatchOperation.Add(TableOperation.InsertOrReplace(entity));
                }

                try
                {
                    var result = await Table.ExecuteBatchAsync(tableBatchOperation, cancel).ConfigureAwait(false);
                    results.AddRange(result);
                }
                catch (Exception e)
                {
                    return (null, e.Message);
                }
            }

            return (results, string.Empty);
        }
        /// <summary>
        /// Reads every page of the query in turn; null means some request failed while an empty
        /// list means nothing matched, so callers must tell these apart.
        /// </summary>
        private async Task<IEnumerable<T>> GetEntities<T>(TableQuery<T> query) where T : ITableEntity, new()
        {
            var results = new List<T>();

            try
            {
                TableContinuationToken continuationToken = null;
                do
                {
                    var queryResult = await Table.ExecuteQuerySegmentedAsync(query, continuationToken).ConfigureAwait(false);
                    // A null continuation token marks the last segment; otherwise the next request
                    // resumes where this one ended.
                    continuationToken = queryResult.ContinuationToken;
                    results.AddRange(queryResult);
                } while (continuationToken != null);
                return results;
            }
            catch (Exception)
            {
                // Rows already read before the failure are discarded.
                return null;
            }
        }

        public async Task<IEnumerable<T>> GetEntityAsync<T>(string partitionKey) where T : ITableEntity, new()
        {
            // Produces the condition PartitionKey eq 'value', with GenerateFilterCondition quoting
            // the value.
            var filter = TableQuery.GenerateFilterCondition("PartitionKey", "eq", partitionKey);
            var query = new TableQuery<T>().Where(filter);
            return await GetEntities(query).ConfigureAwait(false);
        }

        public async Task<(T, string)> GetSingleEntity<T>(string partitionKey, string rowKey) where T : ITableEntity, new()
        {
            try
            {
                // Retrieve reads one row by its full key in a single request.
                var retrieveOperation = TableOperation.Retrieve<T>(partitionKey, rowKey);
                var entityInTable = await Table.ExecuteAsync(retrieveOperation).ConfigureAwait(false);
                // Failures of the call or of the conversion reach the catch and come back as
                // default(T) plus the message.
                return (((T)Convert.ChangeType(entityInTable.Result, typeof(T), CultureInfo.InvariantCulture)), string.Empty);
            }
            catch (Exception e)
            {
                return (default(T), e.Message);
            }
        }

        /// <summary>
        /// Each string in filters must already be a complete filter condition, such as one from
        /// GenerateFilterCondition; an empty list leaves only the partition filter, and a null list
        /// throws because that check sits outside the try.
        /// </summary>
        public async Task<IEnumerable<T>> GetEntityAsync<T>(string partitionKey, List<string> filters) where T : ITableEntity, new()
        {
            var filter = TableQuery.GenerateFilterCondition("PartitionKey", "eq", partitionKey);
            if (filters == null)
            {
                throw new ArgumentNullException(nameof(filters));
            }
            foreach (var item in filters)
            {
                // Each pass wraps the filter so far, so partition p with conditions a and b
                // becomes ((p) and (a)) and (b).
                filter = TableQuery.CombineFilters(filter, "and", item);
            }
            var query = new TableQuery<T>().Where(filter);

            try
            {
                return await GetEntities(query).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds rows in one partition whose property starts with value; an empty value or property
        /// returns null before any request is sent.
        /// </summary>
        public async Task<IEnumerable<T>> GetEntitiesStartWithAsync<T>(string partitionKey, string value = "", string property = "RowKey")
            where T : ITableEntity, new()
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(property))
            {
                return null;
            }
            // The exclusive upper bound raises the last character by one, so "abc" gives "abd" and
            // the range "abc" <= property < "abd" covers exactly the strings with that prefix; "a"
            // gives "b".
            var nextFilter = $"{value.Substring(0, value.Length - 1)}{(char)(value[value.Length - 1] + 1)}";
            var filterNames = TableQuery.CombineFilters
            (
               TableQuery.GenerateFilterCondition(property, QueryComparisons.GreaterThanOrEqual, value),
               "and",
               TableQuery.GenerateFilterCondition(property, QueryComparisons.LessThan, nextFilter)
            );

            var filter = TableQuery.CombineFilters
            (
               TableQuery.GenerateFilterCondition("PartitionKey", "eq", partitionKey),
               "and",
               filterNames
            );

            var query = new TableQuery<T>().Where(filter);
            try
            {
                return await GetEntities(query).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends one request per entity in order; a failure stops the loop, earlier deletions stay
        /// done, and their results are replaced by null plus the message.
        /// </summary>
        public async Task<(IEnumerable<TableResult>, string)> Delete<T>(IEnumerable<T> entities) where T : ITableEntity
        {
            try
            {
                // Because this throw is inside the try, null input also comes back as a message
                // rather than an exception.
                if (entities == null)
                {
                    throw new ArgumentNullException(nameof(entities));
                }
                var results = new List<TableResult>();
                foreach (var entity in entities)
                {
                    // TableOperation.Delete needs each entity's ETag, "*" for an unconditional
                    // delete.
                    var tableOperation = TableOperation.Delete(entity);
                    var result = await Table.ExecuteAsync(tableOperation).ConfigureAwait(false);
                    results.Add(result);
                }
                return (results, string.Empty);
            }
            catch (Exception e)
            {
                return (null, e.Message);
            }
        }

        /// <summary>
        /// Unlike the other batch methods, a failed batch yields null with no message, while null
        /// input still throws.
        /// </summary>
        public async Task<IEnumerable<TableResult>> DeleteBatchAsync<T>(IEnumerable<T> entities, CancellationToken cancel) where T : ITableEntity
        {
            if (entities == null)
            {
                throw new ArgumentNullException(nameof(entities));
            }

            var results = new List<TableResult>();
            foreach (var chunk in AzureUtil.Chunk(entities, 100))
            {
                var tableBatchOperation = new TableBatchOperation();
                foreach (var entity in chunk.ToList())
                {
                    tableBatchOperation.Add(TableOperation.Delete(entity));
                }

                try
                {
                    var result = await Table.ExecuteBatchAsync(tableBatchOperation, cancel).ConfigureAwait(false);
                    results.AddRange(result);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return results;
        }

        /// <summary>
        /// The query has no filter, so every partition of the table is read page by page.
        /// </summary>
        public async Task<IEnumerable<T>> GetEntityAllAsync<T>() where T : ITableEntity, new()
        {
            var query = new TableQuery<T>();
            return await GetEntities(query).ConfigureAwait(false);
        }
    }
}
