// Test stand-in for a SharePoint site on 127.0.0.1: version header, REST lists/folders/files, form digest and file upload.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace SharePointService.Tests
{
    /// <summary>
    /// One site at /sites/team with the document library "Documents" (folder "Shared Documents" and its subfolder
    /// "Scans") and a page library. Uploaded files are kept in Files by server-relative path.
    /// </summary>
    public sealed class LoopbackSharePointSite : IDisposable
    {
        public const string SitePath = "/sites/team";
        public const string LibraryFolder = SitePath + "/Shared Documents";

        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// Holds the digests issued by contextinfo; an upload is accepted only with one of these in
        /// X-RequestDigest.
        /// </summary>
        private readonly HashSet<string> _digests = new HashSet<string>();
        /// <summary>
        /// Only these folders can be listed or uploaded to. The Site Pages root folder is not among
        /// them, so requests for it get 404.
        /// </summary>
        private readonly HashSet<string> _folders = new HashSet<string> { LibraryFolder, LibraryFolder + "/Scans" };

        /// <summary>
        /// A null version leaves the MicrosoftSharePointTeamServices header off pages. canAdd false
        /// makes the lists report only the lowest permission bit.
        /// </summary>
        public LoopbackSharePointSite(string version = "16.0.0.5000", bool canAdd = true)
        {
            Version = version;
            CanAdd = canAdd;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // Port 0 lets the system pick a free port, which is read from the probe before it is
            // stopped and reused for the HttpListener prefix.
            Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add(Root + "/");
            _listener.Start();
            Task.Run(Serve);
        }

        public string Root { get; }

        /// <summary>Address of the library's default view, as a user copies it from the browser.</summary>
        public string LibraryViewUrl => Root + SitePath + "/Shared%20Documents/Forms/AllItems.aspx";

        public string Version { get; }

        public bool CanAdd { get; }

        /// <summary>
        /// Keyed by server-relative path, such as /sites/team/Shared Documents/Scans/scan1.pdf, and
        /// written under a lock as uploads arrive.
        /// </summary>
        public Dictionary<string, byte[]> Files { get; } = new Dictionary<string, byte[]>();

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                // Any exception while answering is turned into a 500 with the exception message as
                // a JSON error.
                try { Answer(context); }
                catch (Exception ex) { Reply(context, 500, new { error = new { message = ex.Message } }); }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            // The query is dropped and escapes are undone, so
            // /sites/team/Shared%20Documents/Forms/AllItems.aspx?x=1 becomes a path containing
            // "Shared Documents".
            var path = Uri.UnescapeDataString(request.RawUrl.Split('?')[0]);
            var api = path.IndexOf("/_api/", StringComparison.Ordinal);
            // Appending "/" lets /sites/team itself match while /sites/teamx does not. An _api
            // segment anywhere but right after the site path also gets 404.
            if (!(path + "/").StartsWith(SitePath + "/", StringComparison.Ordinal) || (api >= 0 && api != SitePath.Length))
            {
                Reply(context, 404, new { error = new { message = "Not found." } });
                return;
            }
            // Any page under the site, such as the library view URL, answers as plain HTML
            // carrying the version header when one is set.
            if (api < 0)
            {
                if (Version != null) context.Response.AddHeader("MicrosoftSharePointTeamServices", Version);
                Reply(context, 200, null, "<html><body>team site</body></html>");
                return;
            }

            // call is the part after /_api/, for example web/lists. POST is accepted only for
            // contextinfo and uploads; any other non-GET method gets 405 before the GET routes are
            // tried.
            var call = path.Substring(api + "/_api/".Length);
            Match m;
            if (request.HttpMethod == "POST" && call == "contextinfo")
            {
                // Each POST makes a fresh digest, and all issued digests stay valid until
                // disposal.
                var digest = Guid.NewGuid().ToString("N");
                lock (_digests) _digests.Add(digest);
                Reply(context, 200, new { FormDigestValue = digest });
            }
            else if (request.HttpMethod == "POST" && (m = Regex.Match(call, @"^web/GetFolderByServerRelativeUrl\('(.*)'\)/Files/add\(url='(.*)',overwrite=(true|false)\)$")).Success)
            {
                // Checks run in order: an unknown digest gives 403, an unknown folder 404, and an
                // existing file with overwrite=false 400. Otherwise the body is stored, replacing
                // any file of that name when overwrite=true.
                bool known;
                lock (_digests) known = _digests.Contains(request.Headers["X-RequestDigest"] ?? "");
                var file = m.Groups[1].Value + "/" + m.Groups[2].Value;
                if (!known)
                    Reply(context, 403, new { error = new { message = "The security validation for this page is invalid." } });
                else if (!_folders.Contains(m.Groups[1].Value))
                    Reply(context, 404, new { error = new { message = "File Not Found." } });
                else if (Files.ContainsKey(file) && m.Groups[3].Value == "false")
                    Reply(context, 400, new { error = new { message = "The file already exists." } });
                else
                {
                    var body = new MemoryStream();
                    request.InputStream.CopyTo(body);
                    lock (Files) Files[file] = body.ToArray();
                    Reply(context, 200, new { Name = m.Groups[2].Value, ServerRelativeUrl = file });
                }
            }
            else if (request.HttpMethod != "GET")
                Reply(context, 405, new { error = new { message = "Method not allowed." } });
            else if (call == "web")
                Reply(context, 200, new { Title = "team", ServerRelativeUrl = SitePath });
            else if (call == "web/lists")
                Reply(context, 200, new { value = Lists() });
            else if ((m = Regex.Match(call, @"^web/lists/GetByTitle\('(.*)'\)(/RootFolder)?$")).Success)
            {
                // The title must match exactly. With /RootFolder only the root folder's path comes
                // back; otherwise the list is returned, filtered by $select.
                var list = Lists().FirstOrDefault(l => (string)l["Title"] == m.Groups[1].Value);
                if (list == null)
                    Reply(context, 404, new { error = new { message = "List does not exist." } });
                else if (m.Groups[2].Success)
                    Reply(context, 200, new { ServerRelativeUrl = (string)list["RootFolder"] });
                else
                    Reply(context, 200, Select(list, request.QueryString["$select"]));
            }
            else if ((m = Regex.Match(call, @"^web/GetFolderByServerRelativeUrl\('(.*)'\)(/Files)?$")).Success)
            {
                // A file belongs to a folder only when the part before its last "/" is exactly
                // that folder, so files in Scans are not listed for Shared Documents.
                var folder = m.Groups[1].Value;
                if (!_folders.Contains(folder))
                    Reply(context, 404, new { error = new { message = "File Not Found." } });
                else if (m.Groups[2].Success)
                    lock (Files) Reply(context, 200, new { value = Files.Keys.Where(k => k.Substring(0, k.LastIndexOf('/')) == folder).Select(k => new { Name = k.Substring(k.LastIndexOf('/') + 1), ServerRelativeUrl = k }).ToList() });
                else
                    Reply(context, 200, new { ServerRelativeUrl = folder, Name = folder.Substring(folder.LastIndexOf('/') + 1) });
            }
            else
                Reply(context, 404, new { error = new { message = "Not found." } });
        }

        /// <summary>
        /// Built afresh on each call from CanAdd; both lists carry the same permission mask, with
        /// High always "0".
        /// </summary>
        private List<Dictionary<string, object>> Lists()
        {
            // Permission n is bit n-1: all bits, or only ViewListItems (1).
            var low = CanAdd ? ulong.MaxValue : 1UL;
            return new List<Dictionary<string, object>>
            {
                new Dictionary<string, object> { ["Title"] = "Site Pages", ["BaseTemplate"] = 119, ["DefaultViewUrl"] = SitePath + "/SitePages/Forms/AllPages.aspx", ["RootFolder"] = SitePath + "/SitePages", ["EffectiveBasePermissions"] = new { High = "0", Low = low.ToString() } },
                new Dictionary<string, object> { ["Title"] = "Documents", ["BaseTemplate"] = 101, ["DefaultViewUrl"] = LibraryFolder + "/Forms/AllItems.aspx", ["DocumentTemplateUrl"] = LibraryFolder + "/Forms/template.dotx", ["RootFolder"] = LibraryFolder, ["EffectiveBasePermissions"] = new { High = "0", Low = low.ToString() } },
            };
        }

        private static Dictionary<string, object> Select(Dictionary<string, object> item, string select)
        {
            // A missing or empty $select returns the whole entry. Otherwise only keys named in the
            // comma list are kept, with no trimming, so "Title, RootFolder" drops RootFolder;
            // unknown names are ignored.
            if (string.IsNullOrEmpty(select)) return item;
            var names = select.Split(',');
            return item.Where(p => names.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
        }

        private static void Reply(HttpListenerContext context, int status, object json, string text = null)
        {
            // When text is given it is sent as HTML and json is ignored; otherwise json is
            // serialized with System.Text.Json.
            var bytes = Encoding.UTF8.GetBytes(text ?? JsonSerializer.Serialize(json));
            context.Response.StatusCode = status;
            context.Response.ContentType = text == null ? "application/json" : "text/html";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            // Stop then Close makes the pending GetContextAsync fail, ending Serve.
            _listener.Stop();
            _listener.Close();
        }
    }
}
