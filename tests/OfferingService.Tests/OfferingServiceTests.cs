/*
 * Runs the offering service end to end through the loopback offer server, with the HTTP layer
 * rewriting the configured server address to point at it. It covers fetching in-app offers, and
 * uploading local history and reading the merge results. It also covers the result codes for a
 * missing route and a non-JSON answer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OfferingService.Data;
using Xunit;

namespace OfferingService.Tests
{
    public class OfferingServiceTests
    {
        [Fact]
        public async Task FetchesInAppOffersForTheModels()
        {
            using (var server = new LoopbackOfferServer())
            {
                // The same Config goes to both the service and the HTTP wrapper, so the prefix the
                // wrapper strips matches the URL the service builds.
                var service = new Service.OfferingService(Config.Dev, new LoopbackHttpService(Config.Dev, server.BaseUrl));

                var result = await service.GetInAppOfferingCapability(new List<string> { "HL-L1000", "MFC-J100" }, "JP", "ja").WaitAsync(System.TimeSpan.FromSeconds(20));

                Assert.Equal(ResultCode.Supported, result.ResultCode);
                Assert.True(result.Value.Success);
                // Offers come back in the order the models were sent, and the title shows the
                // language passed through the query string.
                Assert.Equal(new[] { "offer-HL-L1000", "offer-MFC-J100" }, result.Value.Offers.Select(o => o.OfferId));
                Assert.Equal("HL-L1000 ja", result.Value.Offers[0].Title);
                Assert.Equal(new[] { "JP" }, result.Value.Offers[1].Condition.Country);
                // The single request must carry the configuration's client key in X-API-KEY.
                Assert.Equal(OfferingConfiguration.GetClientKey(Config.Dev), server.Requests.Single().Headers["X-API-KEY"]);
            }
        }

        [Fact]
        public async Task PostsLocalHistoryAndReadsTheMergeResults()
        {
            using (var server = new LoopbackOfferServer())
            {
                var service = new Service.OfferingService(Config.Prod, new LoopbackHttpService(Config.Prod, server.BaseUrl));
                var histories = new List<LocalHistory>
                {
                    new LocalHistory { MergeID = "m1", OfferID = "o1", HashedSNofTargetDevice = "sn1", IsOpen = true, SendDate = "2024-01-02" },
                    new LocalHistory { MergeID = "m2", OfferID = "o2", HashedSNofTargetDevice = "sn2", IsOpen = false, SendDate = "2024-01-03" },
                };

                var result = await service.UploadAndMergeHistoryAsync("DE", "de", "token-1", histories).WaitAsync(System.TimeSpan.FromSeconds(20));

                Assert.Equal(ResultCode.Supported, result.ResultCode);
                Assert.Equal(new[] { "m1", "m2" }, result.Value.MergeResults.Select(r => r.MergeID));
                Assert.All(result.Value.MergeResults, r => Assert.True(r.Success));
                // The server's copy shows how each LocalHistory is posted: OfferID as offer_id,
                // IsOpen as is_open, and HashedSNofTargetDevice as target.
                Assert.Equal(new[] { "o1", "o2" }, server.History.Select(h => (string)h["offer_id"]));
                Assert.True((bool)server.History[0]["is_open"]);
                Assert.Equal("sn2", (string)server.History[1]["target"]);
                var request = server.Requests.Single();
                // The access token goes out as a Bearer Authorization header, and the country as a
                // query parameter.
                Assert.Equal("Bearer token-1", request.Headers["Authorization"]);
                Assert.Equal("DE", request.QueryString["country"]);
            }
        }

        /// <summary>
        /// Redirect sends the offer request elsewhere. /nowhere gets a 404 and must give
        /// ConnectionFailed. /broken gets 200 with HTML and must give NotSupported. Neither case
        /// yields a value.
        /// </summary>
        [Theory]
        [InlineData("/nowhere", ResultCode.ConnectionFailed)]
        [InlineData("/broken", ResultCode.NotSupported)]
        public async Task AnswersThatAreNoOffersGiveTheirResultCode(string route, ResultCode expected)
        {
            using (var server = new LoopbackOfferServer())
            {
                var http = new LoopbackHttpService(Config.Dev, server.BaseUrl) { Redirect = server.BaseUrl + route };
                var service = new Service.OfferingService(Config.Dev, http);

                var result = await service.GetInAppOfferingCapability(new List<string> { "HL-L1000" }, "JP", "ja").WaitAsync(System.TimeSpan.FromSeconds(20));

                Assert.Equal(expected, result.ResultCode);
                Assert.Null(result.Value);
            }
        }
    }
}
