/*
 * Tests CosmosDbHelper's insert, find, exists and delete by key and document type against
 * LoopbackCosmosServer, which serves database "app" and collection "jobs". A fresh random base64
 * string is used as the account key.
 */
using System;
using System.Linq;
using AzureConnector.Core.Azure.Storage.Cosmos;
using Xunit;

namespace AzureConnector.Core.Tests
{
    public class CosmosDbHelperTests
    {
        [Fact]
        public void DocumentsAreFoundByKeyAndTypeAndDeleted()
        {
            using (var server = new LoopbackCosmosServer("app", "jobs"))
            using (var helper = new CosmosDbHelper(server.Endpoint, Convert.ToBase64String(Guid.NewGuid().ToByteArray()), "app", "jobs"))
            {
                // Two documents share key k1 with different types and a third has k2. Finding and
                // deleting must therefore match key and type together.
                helper.Insert(new CosmosDbDocumentModel { Id = "1", Key = "k1", DocumentType = DocumentType.Data, Data = new { pages = 2 } });
                helper.Insert(new CosmosDbDocumentModel { Id = "2", Key = "k1", DocumentType = DocumentType.Command, Data = "scan" });
                helper.Insert(new CosmosDbDocumentModel { Id = "3", Key = "k2", DocumentType = DocumentType.Data, Data = 7 });

                var found = helper.FindByKeyAndType("k1", DocumentType.Data);
                Assert.Equal("1", found.Single().Id);
                Assert.True(helper.ExistsByKeyAndType("k1", DocumentType.Command));
                helper.DeleteByKeyAndType("k1", DocumentType.Data);
                Assert.False(helper.ExistsByKeyAndType("k1", DocumentType.Data));
                // After deleting only (k1, Data), the server still holds documents 2 and 3 in the
                // order they were inserted.
                Assert.Equal(new[] { "2", "3" }, server.Documents.Select(d => (string)d["id"]));
            }
        }
    }
}
