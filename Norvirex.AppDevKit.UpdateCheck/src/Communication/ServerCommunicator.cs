/*
 * Sends XML to an update server by HTTP POST and downloads files by HTTP GET, returning the reply
 * as a string, a stream or a byte array. Each public call builds its own client through
 * HttpClientExtensions.Create with the given proxy and sets a User-Agent before sending. That
 * User-Agent is made from the caller's agent (or the default), a segment cut from the URL and a
 * fixed platform suffix. Both download methods share DownloadByHttpContent and differ only in how
 * they read the content it returns.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.UpdateCheck.Communication.Http;
using System.Net.Http;

namespace Norvirex.AppDevKit.UpdateCheck.Communication
{
    class ServerCommunicator
    {
        /// <summary>
        /// Product token used at the start of the User-Agent when the caller passes no userAgent.
        /// </summary>
        const string DefaultUserAgent ="UpdateChecker/1.0";

        public async Task<string> SendAsync(string url, string xml, IWebProxy proxy = null,
    CancellationToken? token = null,
    string userAgent = null)
        {
            using (var client = HttpClientExtensions.Create(proxy))
            {
                if (client.DefaultRequestHeaders.UserAgent.TryParseAdd( (userAgent ?? DefaultUserAgent) + " " + ExtractKeySegment(url, "KNE") + " (Windows) (R)"))
                {
                    client.DefaultRequestHeaders.UserAgent.ParseAdd((userAgent ?? DefaultUserAgent) + " " + ExtractKeySegment(url, "KNE") + " (Windows) (R)");
                }

                var response = await HttpClientExtensions.PostAsync(client, url, xml, token).ConfigureAwait(false);
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }

        public async Task<Stream> DownloadAsync(string url, IWebProxy proxy = null,
            CancellationToken? token = null,
            string userAgent = null)
        {
            // The stream is read from the content returned by DownloadByHttpContent, so the
            // streamed and byte-array downloads send identical requests.
            var content = await DownloadByHttpContent(url, proxy, token, userAgent).ConfigureAwait(false);
            return await content.ReadAsStreamAsync().ConfigureAwait(false);
        }

        public async Task<byte[]> DownloadAsyncByByteArray(string url, IWebProxy proxy = null,
    CancellationToken? token = null,
    string userAgent = null)
        {
            var content = await DownloadByHttpContent(url, proxy, token, userAgent).ConfigureAwait(false);
            return await content.ReadAsByteArrayAsync().ConfigureAwait(false);
        }

        async Task<HttpContent> DownloadByHttpContent(string url, IWebProxy proxy = null, CancellationToken? token = null, string userAgent = null)
        {
            using (var client = HttpClientExtensions.Create(proxy))
            {
                if (client.DefaultRequestHeaders.UserAgent.TryParseAdd((userAgent ?? DefaultUserAgent) + " " + ExtractKeySegment(url, "KNE") + " (Windows) (R)"))
                {
                    client.DefaultRequestHeaders.UserAgent.ParseAdd((userAgent ?? DefaultUserAgent) + " " + ExtractKeySegment(url, "KNE") + " (Windows) (R)");
                }

                var response = await HttpClientExtensions.GetAsync(client, url, token).ConfigureAwait(false);
                return response.Content;
            }
        }

        /// <summary>
        /// Returns the URL text from the first case-insensitive match of key up to, but not
        /// including, the next '/', or to the end of the URL when no '/' follows. An empty url
        /// gives "NO", and an empty key or no match gives the whole url unchanged.
        /// </summary>
        static string ExtractKeySegment(string url, string key)
        {
            const char SEP = '/';
            if (string.IsNullOrEmpty(url)) { return "NO"; }
            if (string.IsNullOrEmpty(key)) { return url; }

            int index0 = url.IndexOf(key, StringComparison.OrdinalIgnoreCase);
            if (index0 < 0) { return url; }
            int index1 = url.IndexOf(SEP, index0);
            if (index1 >= 0) { return url.Substring(index0, index1 - index0); }
            else { return url.Substring(index0); }
        }
    }
}
