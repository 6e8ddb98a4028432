/*
 * Drives the update checker against a local HTTP server that answers from a table of newest
 * versions, for both the firmware route and the application-file route. Each test points the
 * checker's static base URL at its own server. It then checks the per-item results and the
 * requests the server logged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using Xunit;

namespace Norvirex.AppDevKit.UpdateCheck.Tests
{
    public class UpdateCheckerTests
    {
        /// <summary>
        /// Each call makes a token that cancels itself after 10000 ms, so a stalled request ends
        /// the test.
        /// </summary>
        private static CancellationToken Timeout() => new CancellationTokenSource(10000).Token;

        [Fact]
        public async Task FirmwareCheckReportsNewerVersionOnlyWhereTheServerOffersOne()
        {
            using (var server = new UpdateServerStandIn(new Dictionary<string, string> { { "MAIN", "Z0002" } }))
            {
                UpdateChecker.UpdateCheckServerBaseURL = server.BaseURL;
                var device = new FirmwareInformation("MFC-TEST", "", "E00000001", "0001",
                    new[] { new FirmwareVersion("MAIN", "Z0001"), new FirmwareVersion("SUB1", "1.00") });

                // Both firmware entries go in one call, and the single logged request shows they
                // are sent together to the notice route. MAIN has Z0001 and is offered Z0002,
                // which compares higher. SUB1 is not in the server's table, so it gets no update.
                var result = await new UpdateChecker().CheckUpdatesForUpdateToolAsnyc(new[] { device }, null, (IWebProxy)null, token: Timeout());

                var checks = result.FirmwareUpdateResultList.Single().UpdateCheckResults;
                Assert.Equal(UpdateCheckResultType.UpdateExists, checks[0].Value.Result);
                Assert.Equal("Z0002", checks[0].Value.NewVersion);
                Assert.EndsWith("/files/MAIN_Z0002.bin", checks[0].Value.URL);
                Assert.Equal(UpdateCheckResultType.UpdateDoesnotExist, checks[1].Value.Result);
                Assert.Contains("/KNE_NOTICE_SSL/version.asmx/notice", server.Requests.Single());
            }
        }

        [Fact]
        public async Task FileCheckReportsNoUpdateWhenTheApplicationIsCurrent()
        {
            using (var server = new UpdateServerStandIn(new Dictionary<string, string> { { "APP1", "2.0" } }))
            {
                UpdateChecker.UpdateCheckServerBaseURL = server.BaseURL;
                var app = new ApplicationsInformation("Elravo", "APP1", "ENU",
                    new[] { new ApplicationVersion("APP1", "1.5"), new ApplicationVersion("APP1", "2.0") });

                // Each application version is checked in its own request, hence two requests. 1.5
                // is older than the offered 2.0 and gets an update. 2.0 equals the offer and gets
                // no update, with an empty URL.
                var result = await new UpdateChecker().CheckUpdatesForUpdateFileAsnyc(app, (IWebProxy)null, token: Timeout());

                Assert.Equal(UpdateCheckResultType.UpdateExists, result.UpdateCheckResults[0].Value.Result);
                Assert.Equal("2.0", result.UpdateCheckResults[0].Value.NewVersion);
                Assert.Equal(UpdateCheckResultType.UpdateDoesnotExist, result.UpdateCheckResults[1].Value.Result);
                Assert.Equal(string.Empty, result.UpdateCheckResults[1].Value.URL);
                Assert.Equal(2, server.Requests.Count);
            }
        }
    }
}
