// Device kit lower layer (written from the kit's calls): reads device objects through the device's HTTP management service (used where SNMP does not reach, e.g. behind the HTTP-over-USB bridge).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Norvirex.Common.DeviceControl
{
    public static class MibViaHttpClient
    {
        public const string Path = "/phoenix/mib";

        /// <summary>
        /// GET http://host/phoenix/mib?keys=oid1{separator}oid2...; the device answers one line
        /// per object, "oid{separator}value" with binary values in hexadecimal. Returns the
        /// (oid, value) pairs in answer order and the HTTP status.
        /// </summary>
        public static async Task<(List<Tuple<string, string>> results, HttpStatusCode status)> GetMibsAsync(string host, List<BrMIB> mibs, char separator)
        {
            var keys = string.Join(separator.ToString(), mibs.Select(m => m.Original));
            using (var http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
            using (var answer = await http.GetAsync($"http://{host}{Path}?keys={Uri.EscapeDataString(keys)}").ConfigureAwait(false))
            {
                var results = new List<Tuple<string, string>>();
                if (answer.StatusCode != HttpStatusCode.OK) return (results, answer.StatusCode);
                var text = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
                foreach (var line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var pair = line.Split(new[] { separator }, 2);
                    results.Add(Tuple.Create(pair[0].Trim(), pair.Length > 1 ? pair[1].Trim() : string.Empty));
                }
                return (results, answer.StatusCode);
            }
        }
    }
}
