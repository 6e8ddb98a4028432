// Device kit lower layer (written from the kit's calls): reads and writes device objects through the device's HTTP management service instead of SNMP.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Norvirex.Phoenix
{
    /// <summary>
    /// Posts a Request (object identifiers with values) as JSON to the device and returns the
    /// device's status for each item ("0" = taken). The device listens on Scheme://address:Port.
    /// </summary>
    public class MIBviaPhoenix : IDisposable
    {
        public const string Path = "/phoenix/mib";

        /// <summary>
        /// Where new clients send: the device's HTTPS port, unless a setting (or a test) points
        /// them elsewhere.
        /// </summary>
        public static string DefaultScheme { get; set; } = "https";
        public static int DefaultPort { get; set; } = 443;

        private readonly string _community;
        private readonly string _password;
        private readonly HttpClient _http;

        public MIBviaPhoenix(string community, string password)
        {
            _community = community;
            _password = password;
            // Devices carry self-signed certificates.
            var handler = new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, ch, e) => true };
            _http = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) };
        }

        public async Task<Response> PostMibAsync(string ipAddress, Request request)
        {
            var uri = new UriBuilder(DefaultScheme, ipAddress, DefaultPort, Path).Uri;
            var items = new List<Dictionary<string, object>>();
            foreach (var item in request.Items)
            {
                items.Add(new Dictionary<string, object> { { "Key", item.Key }, { "Type", item.TypeName }, { "Value", item.GetValue() } });
            }
            var body = JsonSerializer.Serialize(new Dictionary<string, object> { { "Items", items } });
            using (var message = new HttpRequestMessage(HttpMethod.Post, uri))
            {
                message.Content = new StringContent(body, Encoding.UTF8, "application/json");
                message.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.UTF8.GetBytes($"{_community}:{_password}")));
                using (var answer = await _http.SendAsync(message).ConfigureAwait(false))
                {
                    answer.EnsureSuccessStatusCode();
                    var text = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
                    return JsonSerializer.Deserialize<Response>(text) ?? new Response();
                }
            }
        }

        public void Dispose()
        {
            _http.Dispose();
        }
    }

    public class Request
    {
        public List<Mib> Items { get; set; } = new List<Mib>();
    }

    public abstract class Mib
    {
        public string Key { get; set; }

        internal abstract string TypeName { get; }

        internal abstract object GetValue();
    }

    public class IntMib : Mib
    {
        public int value { get; set; }

        internal override string TypeName => "int";

        internal override object GetValue() => value;
    }

    public class StringMib : Mib
    {
        public string value { get; set; }

        internal override string TypeName => "string";

        internal override object GetValue() => value;
    }

    /// <summary>
    /// Binary data as hexadecimal text.
    /// </summary>
    public class HexMib : Mib
    {
        public string value { get; set; }

        internal override string TypeName => "hex";

        internal override object GetValue() => value;
    }

    public class Response
    {
        public List<ResponseItem> Items { get; set; } = new List<ResponseItem>();
    }

    public class ResponseItem
    {
        public string Key { get; set; }
        public string Status { get; set; }
    }
}
