using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using AzureConnector.Core.Azure.Storage.Blob;
using AzureConnector.Core.Azure.Storage.Table;
using Microsoft.Azure.Cosmos.Table;
using Xunit;

namespace AzureConnector.Core.Tests
{
    public class ScanLogEntity : TableEntity
    {
        public string Device { get; set; }
    }

    /// <summary>
    /// Runs against azurite's table service, which .ci/run starts and names in ELRAVO_AZURE_STORAGE (the development
    /// storage account's connection string, BlobHelper.DevelopmentStorageConnectionString). The helper is built the way
    /// the app builds it, from a SAS address and a proxy: the address names the account in its host, and the proxy
    /// is a loopback one that hands each request to azurite, so nothing leaves the machine.
    /// </summary>
    public class TableHelperTests
    {
        [Fact]
        public async Task BatchWrittenRowsAreQueriedBack()
        {
            var name = "t" + Guid.NewGuid().ToString("N");
            var account = CloudStorageAccount.Parse(BlobHelper.DevelopmentStorageConnectionString);
            account.CreateCloudTableClient().GetTableReference(name).CreateIfNotExists();
            var sas = account.GetSharedAccessSignature(new SharedAccessAccountPolicy
            {
                Services = SharedAccessAccountServices.Table,
                ResourceTypes = SharedAccessAccountResourceTypes.Object | SharedAccessAccountResourceTypes.Container,
                Permissions = SharedAccessAccountPermissions.Read | SharedAccessAccountPermissions.Add | SharedAccessAccountPermissions.Update | SharedAccessAccountPermissions.Write | SharedAccessAccountPermissions.Delete | SharedAccessAccountPermissions.List,
                SharedAccessExpiryTime = DateTimeOffset.UtcNow.AddHours(1),
            });
            using var proxy = new HostStyleProxy(account.Credentials.AccountName, account.TableEndpoint.GetLeftPart(UriPartial.Authority));
            var helper = new TableHelper(new Uri(proxy.HostStyleUrl + name + sas), proxy.Proxy, "tests");
            // 150 rows need two batches of at most 100.
            var rows = Enumerable.Range(0, 150).Select(i => new ScanLogEntity { PartitionKey = "p1", RowKey = "r" + i.ToString("000"), Device = "dev" + i }).ToList();

            var (written, error) = await helper.InsertOrMergeBatchAsync(rows, CancellationToken.None).WaitAsync(TimeSpan.FromSeconds(60));
            var all = await helper.GetEntityAsync<ScanLogEntity>("p1").WaitAsync(TimeSpan.FromSeconds(60));
            var startWith = await helper.GetEntitiesStartWithAsync<ScanLogEntity>("p1", "r01").WaitAsync(TimeSpan.FromSeconds(60));

            Assert.Equal(string.Empty, error);
            Assert.Equal(150, written.Count());
            Assert.Equal(150, all.Count());
            Assert.Equal("dev42", all.Single(r => r.RowKey == "r042").Device);
            Assert.Equal(Enumerable.Range(10, 10).Select(i => "r0" + i), startWith.Select(r => r.RowKey).OrderBy(k => k));
        }
    }
}
