// Test stand-in for a Cosmos DB (SQL API) gateway on 127.0.0.1: the account, collection, document create/query/delete routes DocumentClient calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace AzureConnector.Core.Tests
{
    /// <summary>
    /// Holds one database and one collection partitioned on /key; documents are kept in memory. Queries are the
    /// conjunctions of equalities that the LINQ provider writes (root["name"] = value AND ...).
    /// </summary>
    public sealed class LoopbackCosmosServer : IDisposable
    {
        /// <summary>
        /// Resource ids that the replies report for the one database and collection. Routes accept
        /// either these ids or the names passed to the constructor, and each document _rid starts
        /// with the collection id's bytes.
        /// </summary>
        private const string DatabaseRid = "boVbAA==";
        private const string CollectionRid = "boVbAKXgGgM=";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _database;
        private readonly string _collection;
        /// <summary>
        /// Counter for document _rids. It is pre-incremented in the create route, so the first
        /// stored document gets 1. It is never reset while the server lives.
        /// </summary>
        private int _nextDocument;

        /// <summary>
        /// The stored documents, public so tests can seed or inspect them. Serve locks on this list
        /// for the whole of each request, so route handling never interleaves with another holder
        /// of that lock.
        /// </summary>
        public List<JObject> Documents { get; } = new List<JObject>();

        public LoopbackCosmosServer(string database, string collection)
        {
            _database = database;
            _collection = collection;
            // Binding a TcpListener to port 0 lets the OS pick a free loopback port. The probe is
            // stopped so the HttpListener can claim that port under the Endpoint prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Endpoint = new Uri("http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/");
            probe.Stop();
            _listener.Prefixes.Add(Endpoint.ToString());
            _listener.Start();
            // The accept loop runs in the background until Dispose stops the listener. The
            // constructor returns as soon as the listener is started.
            Task.Run(Serve);
        }

        public Uri Endpoint { get; }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // Once Dispose stops the listener, the pending GetContextAsync throws, and
                // returning here ends the loop.
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                var request = context.Request;
                string body;
                // The whole body is read before the lock is taken, so a slow upload does not hold
                // Documents.
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                try
                {
                    // The route path drops the query string, undoes percent escapes and trims
                    // slashes, so "/dbs/db1/colls/c1/docs/" becomes "dbs/db1/colls/c1/docs".
                    // Requests are answered one at a time, in arrival order.
                    lock (Documents) Answer(context, Uri.UnescapeDataString(request.RawUrl.Split('?')[0]).Trim('/'), body);
                }
                catch (Exception ex)
                {
                    // Any exception while answering becomes a 500 reply carrying the exception
                    // message, for example a body that is not JSON. The loop then carries on.
                    Reply(context, 500, new JObject { ["code"] = "InternalServerError", ["message"] = ex.Message });
                }
            }
        }

        private void Answer(HttpListenerContext context, string path, string body)
        {
            var request = context.Request;
            // Pattern for the collection path. Group 1 takes the database name or rid, and group 2
            // the collection name or rid. Regex.Escape keeps dots or other symbols in the names
            // literal, and the document route's own segment becomes group 3.
            var collection = "dbs/(" + Regex.Escape(_database) + "|" + Regex.Escape(DatabaseRid) + ")/colls/(" + Regex.Escape(_collection) + "|" + Regex.Escape(CollectionRid) + ")";
            Match m;
            if (path == "" && request.HttpMethod == "GET")
            {
                // The account's single read and write location points back at Endpoint, so every
                // later request from the client comes to this same listener.
                var location = new JArray(new JObject { ["name"] = "local", ["databaseAccountEndpoint"] = Endpoint.ToString() });
                Reply(context, 200, new JObject
                {
                    ["_self"] = "", ["id"] = "local", ["_rid"] = Endpoint.Host, ["media"] = "//media/", ["addresses"] = "//addresses/", ["_dbs"] = "//dbs/",
                    ["writableLocations"] = location, ["readableLocations"] = location, ["enableMultipleWriteLocations"] = false,
                    ["userReplicationPolicy"] = new JObject { ["asyncReplication"] = false, ["minReplicaSetSize"] = 1, ["maxReplicasetSize"] = 4 },
                    ["userConsistencyPolicy"] = new JObject { ["defaultConsistencyLevel"] = "Session" },
                    ["systemReplicationPolicy"] = new JObject { ["minReplicaSetSize"] = 1, ["maxReplicasetSize"] = 4 },
                    ["readPolicy"] = new JObject { ["primaryReadCoefficient"] = 1, ["secondaryReadCoefficient"] = 1 },
                    ["queryEngineConfiguration"] = "{\"maxSqlQueryInputLength\":262144,\"maxJoinsPerSqlQuery\":5,\"maxLogicalAndPerSqlQuery\":500,\"maxLogicalOrPerSqlQuery\":500,\"maxUdfRefPerSqlQuery\":10,\"maxInExpressionItemsInSqlQuery\":16000,\"queryMaxInMemorySortDocumentCount\":500,\"maxQueryRequestTimeoutFraction\":0.9,\"sqlAllowNonFiniteNumbers\":false,\"sqlAllowAggregateFunctions\":true,\"sqlAllowSubQuery\":true,\"sqlAllowScalarSubQuery\":true,\"allowNewKeywords\":true,\"sqlAllowLike\":false,\"sqlAllowGroupByClause\":false,\"maxSpatialQueryCells\":12,\"spatialMaxGeometryPointCount\":256,\"sqlAllowTop\":true,\"enableSpatialIndexing\":true}",
                });
            }
            else if (request.HttpMethod == "GET" && Regex.IsMatch(path, "^" + collection + "$"))
            {
                // The collection description declares a Hash partition key on /key. That is the
                // property the create, query and delete routes compare as the partition key.
                Reply(context, 200, new JObject
                {
                    ["id"] = _collection, ["_rid"] = CollectionRid, ["_self"] = "dbs/" + DatabaseRid + "/colls/" + CollectionRid + "/", ["_etag"] = "\"00000000-0000-0000-0000-000000000000\"", ["_ts"] = 1,
                    ["_docs"] = "docs/", ["_sprocs"] = "sprocs/", ["_triggers"] = "triggers/", ["_udfs"] = "udfs/", ["_conflicts"] = "conflicts/",
                    ["indexingPolicy"] = new JObject { ["indexingMode"] = "consistent", ["automatic"] = true, ["includedPaths"] = new JArray(new JObject { ["path"] = "/*" }), ["excludedPaths"] = new JArray() },
                    ["partitionKey"] = new JObject { ["paths"] = new JArray("/key"), ["kind"] = "Hash" },
                });
            }
            else if (request.HttpMethod == "POST" && Regex.IsMatch(path, "^" + collection + "/docs$") && (request.ContentType ?? "").StartsWith("application/query+json"))
            {
                // Queries and creates both POST to the docs path. Only the content type, checked
                // in the condition above, tells them apart.
                var query = (string)JObject.Parse(body)["query"];
                if (request.Headers["x-ms-cosmos-is-query-plan-request"] != null)
                {
                    // The query plan has no ordering, aggregates or paging, and one range from ""
                    // to "FF" covering every partition key. This lets the client run the query as
                    // a single plain request. hasSelectValue follows whether the text starts with
                    // SELECT VALUE.
                    Reply(context, 200, new JObject
                    {
                        ["partitionedQueryExecutionInfoVersion"] = 2,
                        ["queryInfo"] = new JObject
                        {
                            ["distinctType"] = "None", ["top"] = null, ["offset"] = null, ["limit"] = null, ["orderBy"] = new JArray(), ["orderByExpressions"] = new JArray(),
                            ["groupByExpressions"] = new JArray(), ["groupByAliases"] = new JArray(), ["aggregates"] = new JArray(), ["groupByAliasToAggregateType"] = new JObject(),
                            ["rewrittenQuery"] = "", ["hasSelectValue"] = query.StartsWith("SELECT VALUE"),
                        },
                        ["queryRanges"] = new JArray(new JObject { ["min"] = "", ["max"] = "FF", ["isMinInclusive"] = true, ["isMaxInclusive"] = false }),
                    });
                    return;
                }
                // Every condition the LINQ provider writes here is root["name"] = literal, joined by AND.
                var conditions = Regex.Matches(query, @"root\[""(\w+)""\] = (""(?:[^""\\]|\\.)*""|[^\s\)]+)").Select(c => (Name: c.Groups[1].Value, Value: JToken.Parse(c.Groups[2].Value))).ToList();
                // Literals go through JToken.Parse, so "\"a\"" becomes a string and 5 becomes an
                // integer, and a document matches only when every named property is deep-equal to
                // its literal. A query with no conditions matches every document, because All over
                // an empty list is true.
                var found = Documents.Where(d => conditions.All(c => JToken.DeepEquals(d[c.Name], c.Value))).ToList();
                // Any() comes as SELECT VALUE (COUNT(v0) > 0) FROM (inner query) AS v0.
                var results = query.StartsWith("SELECT VALUE (COUNT(v0) > 0)") ? new JArray(found.Count > 0) : new JArray(found);
                // For an Any() query the Documents array holds one boolean, for example [true]
                // when something matched. Otherwise it holds the matched documents, and _count
                // always equals the array length.
                Reply(context, 200, new JObject { ["_rid"] = CollectionRid, ["Documents"] = results, ["_count"] = results.Count });
            }
            else if (request.HttpMethod == "POST" && Regex.IsMatch(path, "^" + collection + "/docs$"))
            {
                var document = JObject.Parse(body);
                // A clash needs both the same id and a deep-equal key, so the same id under a
                // different key is stored as a second document.
                if (Documents.Any(d => (string)d["id"] == (string)document["id"] && JToken.DeepEquals(d["key"], document["key"])))
                {
                    Reply(context, 409, new JObject { ["code"] = "Conflict", ["message"] = "Entity with the specified id already exists in the system." });
                    return;
                }
                // The rid is the collection rid bytes, then the counter's four bytes in
                // BitConverter's machine byte order, then four zero bytes, Base64-encoded. '/'
                // becomes '-' so the rid fits in one path segment, which the delete route
                // requires.
                var rid = Convert.ToBase64String(Convert.FromBase64String(CollectionRid).Concat(BitConverter.GetBytes(++_nextDocument)).Concat(new byte[4]).ToArray()).Replace('/', '-');
                // The system properties are written onto the stored object itself, and the 201
                // reply returns that same object.
                document["_rid"] = rid;
                document["_self"] = "dbs/" + DatabaseRid + "/colls/" + CollectionRid + "/docs/" + rid + "/";
                document["_etag"] = "\"" + Guid.NewGuid() + "\"";
                document["_ts"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                Documents.Add(document);
                Reply(context, 201, document);
            }
            else if (request.HttpMethod == "DELETE" && (m = Regex.Match(path, "^" + collection + "/docs/([^/]+)$")).Success)
            {
                // The partition key arrives as a JSON array header whose first element is used.
                // Without the header, "[]" gives null, which matches only documents that lack a
                // key property.
                var key = JArray.Parse(request.Headers["x-ms-documentdb-partitionkey"] ?? "[]").FirstOrDefault();
                // The last path segment may be either the document id or the _rid that the create
                // route assigned.
                var document = Documents.FirstOrDefault(d => ((string)d["id"] == m.Groups[3].Value || (string)d["_rid"] == m.Groups[3].Value) && JToken.DeepEquals(d["key"], key));
                if (document == null)
                {
                    Reply(context, 404, new JObject { ["code"] = "NotFound", ["message"] = "Entity with the specified id does not exist in the system." });
                    return;
                }
                Documents.Remove(document);
                // The 204 reply is sent with an empty body, through Reply's null case.
                Reply(context, 204, null);
            }
            else
            {
                // Every other method or path, including reads of single documents, gets this 404.
                Reply(context, 404, new JObject { ["code"] = "NotFound", ["message"] = "Resource Not Found" });
            }
        }

        private static void Reply(HttpListenerContext context, int status, JToken json)
        {
            // A null token gives an empty body. ContentLength64 is set before the write because
            // HttpListener needs the length before body bytes go out.
            var bytes = json == null ? new byte[0] : Encoding.UTF8.GetBytes(json.ToString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            // Closing the response completes it for the client. Each route returns right after its
            // Reply, so no route answers a request twice.
            context.Response.Close();
        }

        public void Dispose()
        {
            // Stopping makes the pending GetContextAsync in Serve throw, which ends the accept
            // loop before the listener is closed.
            _listener.Stop();
            _listener.Close();
        }
    }
}
