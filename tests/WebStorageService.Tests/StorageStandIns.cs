// Test stand-ins for Google Drive (v2/v3 files), Dropbox (v2 files/users) and OneDrive (Graph drive items) on 127.0.0.1:
// each answers only the routes WebStorageService calls, from what the test uploaded.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

/// <summary>
/// A stand-in that can tell which bytes it holds for a file in a folder.
/// </summary>
interface IStorageStandIn
{
    /// <summary>
    /// Returns the stored bytes, or null when no such folder or file is held.
    /// </summary>
    byte[] FileIn(string folderName, string fileName);
}

/// <summary>
/// Keeps every folder and file in one flat map keyed by id. A folder is an entry with null Content,
/// and Parent holds the id of the containing entry.
/// </summary>
sealed class GoogleDriveServer : LoopbackServer, IStorageStandIn
{
    sealed class Entry
    {
        public string Id, Title, MimeType, Parent;
        public byte[] Content;
    }

    readonly ConcurrentDictionary<string, Entry> entries = new ConcurrentDictionary<string, Entry>();

    protected override string AuthorizePath => "/o/oauth2/auth";
    protected override string TokenPath => "/o/oauth2/token";

    /// <summary>
    /// Takes the first folder with that title. When none exists, folder?.Id is null, so the second
    /// search compares each entry's Parent with null.
    /// </summary>
    public byte[] FileIn(string folderName, string fileName)
    {
        var folder = entries.Values.FirstOrDefault(e => e.Title == folderName && e.Content == null);
        return entries.Values.FirstOrDefault(e => e.Parent == folder?.Id && e.Title == fileName)?.Content;
    }

    protected override void Route(HttpListenerContext context, string method, string path, byte[] body)
    {
        if (method == "GET" && path == "/drive/v2/about")
        {
            Json(context, new JsonObject { ["user"] = new JsonObject { ["displayName"] = "Drive User", ["emailAddress"] = "drive.user@example.test", ["permissionId"] = "perm-1" } });
        }
        else if (method == "GET" && path == "/drive/v2/files")
        {
            // The parent id is taken from a q clause such as "'abc' in parents". When q has no
            // such clause the capture is empty, and no entry with a real parent id is listed.
            string parent = Regex.Match(context.Request.QueryString["q"] ?? "", "'([^']*)' in parents").Groups[1].Value;
            var items = new JsonArray(entries.Values.Where(e => e.Parent == parent).Select(e => (JsonNode)Item(e)).ToArray());
            Json(context, new JsonObject { ["items"] = items });
        }
        else if (method == "GET" && path.StartsWith("/drive/v2/files/") && entries.TryGetValue(path.Substring(16), out var found))
        {
            Json(context, Item(found));
        }
        else if (method == "POST" && path == "/drive/v2/files")
        {
            // A metadata-only POST always makes a folder with no Content. Its mime type and
            // parents[0].id are copied from the request as sent.
            var metadata = JsonNode.Parse(body);
            var folder = new Entry { Id = NewId("folder-"), Title = (string)metadata["title"], MimeType = (string)metadata["mimeType"], Parent = (string)metadata["parents"][0]["id"] };
            entries[folder.Id] = folder;
            Json(context, Item(folder));
        }
        else if (method == "POST" && path == "/upload/drive/v2/files" && context.Request.QueryString["uploadType"] == "multipart")
        {
            // The first multipart body is the JSON metadata and the second is the file bytes,
            // which become Content and so mark the entry as a file.
            var parts = MultipartBodies(context.Request.ContentType, body);
            var metadata = JsonNode.Parse(parts[0]);
            var file = new Entry { Id = NewId("file-"), Title = (string)metadata["title"], MimeType = (string)metadata["mimeType"], Parent = (string)metadata["parents"][0]["id"], Content = parts[1] };
            entries[file.Id] = file;
            Json(context, Item(file));
        }
        else if (method == "DELETE" && path.StartsWith("/drive/v3/files/") && entries.TryRemove(path.Substring(16), out _))
        {
            Send(context, 204, "text/plain", "");
        }
        else
        {
            Send(context, 404, "application/json", "{\"error\":\"notFound\"}");
        }
    }

    /// <summary>
    /// Shapes an entry as a v2 file resource. originalFilename is set only for files, fileSize is
    /// written as a string, and a folder reports 0.
    /// </summary>
    static JsonObject Item(Entry e) => new JsonObject
    {
        ["id"] = e.Id,
        ["title"] = e.Title,
        ["originalFilename"] = e.Content != null ? e.Title : null,
        ["mimeType"] = e.MimeType,
        ["fileSize"] = (e.Content?.Length ?? 0).ToString(),
        ["createdDate"] = "2026-01-02T03:04:05Z",
        ["modifiedDate"] = "2026-01-02T03:04:05Z",
        ["labels"] = new JsonObject { ["hidden"] = false, ["trashed"] = false },
        ["parents"] = new JsonArray(new JsonObject { ["id"] = e.Parent }),
    };

    /// <summary>
    /// The bodies of a multipart/related request, in order.
    /// </summary>
    static List<byte[]> MultipartBodies(string contentType, byte[] body)
    {
        // The marker is "--" plus the boundary parameter with quotes stripped and anything after
        // ';' dropped, so boundary="b1" gives "--b1".
        var marker = Encoding.ASCII.GetBytes("--" + contentType.Split("boundary=")[1].Split(';')[0].Trim('"'));
        var separator = Encoding.ASCII.GetBytes("\r\n\r\n");
        var parts = new List<byte[]>();
        int at = body.AsSpan().IndexOf(marker);
        // The loop stops at the closing marker, where the byte after the marker is '-', as in
        // "--b1--".
        while (at >= 0 && body[at + marker.Length] != '-')
        {
            int start = at + marker.Length;
            // A part's body starts after the first blank line that follows its marker, which skips
            // the part's headers.
            start += body.AsSpan(start).IndexOf(separator) + separator.Length;
            int next = start + body.AsSpan(start).IndexOf(marker);
            // The body ends two bytes before the next marker, which drops the CRLF in front of it.
            // For "--b1\r\nContent-Type: a\r\n\r\nXY\r\n--b1--" the body is "XY".
            parts.Add(body[start..(next - 2)]);
            at = next;
        }
        return parts;
    }

    static void Json(HttpListenerContext context, JsonNode node) => Send(context, 200, "application/json", node.ToJsonString());
}

/// <summary>
/// Entries are keyed by lower-cased full path, so lookups, listings and re-uploads ignore letter
/// case.
/// </summary>
sealed class DropboxServer : LoopbackServer, IStorageStandIn
{
    sealed class Entry
    {
        public string Id, Name, PathDisplay;
        public byte[] Content;
        /// <summary>
        /// The lower-cased path up to the last '/', so "/Scans/scan.pdf" has the parent "/scans". A
        /// top-level entry has a parent with no characters, which is the same as the root path that
        /// list_folder sends.
        /// </summary>
        public string Parent => PathDisplay.Substring(0, PathDisplay.LastIndexOf('/')).ToLowerInvariant();
    }

    readonly ConcurrentDictionary<string, Entry> entries = new ConcurrentDictionary<string, Entry>();

    protected override string AuthorizePath => "/oauth2/authorize";
    protected override string TokenPath => "/oauth2/token";

    public byte[] FileIn(string folderName, string fileName)
    {
        // Builds the same lower-cased key that Add stores, so FileIn("Scans", "scan.pdf") finds an
        // upload to "/Scans/scan.pdf".
        return entries.TryGetValue(("/" + folderName + "/" + fileName).ToLowerInvariant(), out var file) ? file.Content : null;
    }

    protected override void Route(HttpListenerContext context, string method, string path, byte[] body)
    {
        // Every route answered here is an RPC-style POST; any other method gets 405 before the
        // path is looked at.
        if (method != "POST")
        {
            Send(context, 405, "text/plain", "");
        }
        else if (path == "/2/users/get_current_account")
        {
            Json(context, new JsonObject { ["account_id"] = "dbid:1", ["email"] = "box.user@example.test", ["name"] = new JsonObject { ["display_name"] = "Box User" } });
        }
        else if (path == "/2/files/list_folder")
        {
            // Compares the requested path, lower-cased, with each entry's Parent. The listing
            // always comes as a single page with has_more false.
            string folder = ((string)JsonNode.Parse(body)["path"]).ToLowerInvariant();
            var list = entries.Values.Where(e => e.Parent == folder).Select(e =>
            {
                var item = Item(e);
                // The .tag is chosen from Content: null means a folder and anything else a file.
                item[".tag"] = e.Content == null ? "folder" : "file";
                return (JsonNode)item;
            });
            Json(context, new JsonObject { ["entries"] = new JsonArray(list.ToArray()), ["cursor"] = "cursor-1", ["has_more"] = false });
        }
        else if (path == "/2/files/create_folder")
        {
            // A folder is stored with null content, and that is what tells it from a file
            // afterwards.
            var folder = Add((string)JsonNode.Parse(body)["path"], null);
            Json(context, Item(folder));
        }
        else if (path == "/2/files/upload")
        {
            // The upload's arguments travel in the Dropbox-API-Arg header, and the request body is
            // the raw file content.
            var argument = JsonNode.Parse(context.Request.Headers["Dropbox-API-Arg"]);
            var file = Add((string)argument["path"], body);
            Json(context, Item(file));
        }
        else
        {
            // Any other path gets a 409 with a path/not_found summary.
            Send(context, 409, "application/json", "{\"error_summary\":\"path/not_found/\"}");
        }
    }

    Entry Add(string path, byte[] content)
    {
        // Name is the last path segment. Every Add makes a new id, and an entry stored under the
        // same lower-cased path replaces the old one.
        var entry = new Entry { Id = NewId("id:"), Name = path.Substring(path.LastIndexOf('/') + 1), PathDisplay = path, Content = content };
        entries[path.ToLowerInvariant()] = entry;
        return entry;
    }

    static JsonObject Item(Entry e) => new JsonObject
    {
        ["name"] = e.Name,
        ["id"] = e.Id,
        ["path_display"] = e.PathDisplay,
        ["path_lower"] = e.PathDisplay.ToLowerInvariant(),
        ["size"] = e.Content?.Length ?? 0,
        ["client_modified"] = "2026-01-02T03:04:05Z",
        ["server_modified"] = "2026-01-02T03:04:05Z",
    };

    static void Json(HttpListenerContext context, JsonNode node) => Send(context, 200, "application/json", node.ToJsonString());
}

sealed class OneDriveServer : LoopbackServer, IStorageStandIn
{
    const string Drive = "/v1.0/me/drive";

    sealed class Entry
    {
        public string Id, Name, Parent;
        public byte[] Content;
    }

    readonly ConcurrentDictionary<string, Entry> entries = new ConcurrentDictionary<string, Entry>();
    /// <summary>
    /// The root has no Parent, so its parentReference has no id. The constructor registers it so
    /// that item routes can resolve root-id.
    /// </summary>
    readonly Entry root = new Entry { Id = "root-id", Name = "root" };

    public OneDriveServer()
    {
        entries[root.Id] = root;
    }

    protected override string AuthorizePath => "/common/oauth2/v2.0/authorize";
    protected override string TokenPath => "/common/oauth2/v2.0/token";

    public byte[] FileIn(string folderName, string fileName)
    {
        var folder = entries.Values.FirstOrDefault(e => e.Name == folderName && e.Content == null);
        // Works like the Google Drive lookup: the first folder with the name, then a child file
        // with the name, with a null Parent compared when no folder matches.
        return entries.Values.FirstOrDefault(e => e.Parent == folder?.Id && e.Name == fileName)?.Content;
    }

    protected override void Route(HttpListenerContext context, string method, string path, byte[] body)
    {
        Match match;
        if (method == "GET" && path == Drive)
        {
            Json(context, new JsonObject { ["id"] = "drive-1", ["driveType"] = "personal", ["owner"] = new JsonObject { ["user"] = new JsonObject { ["id"] = "user-1", ["displayName"] = "One User" } } });
        }
        else if (method == "GET" && path == Drive + "/root")
        {
            Json(context, Item(root));
        }
        else if ((match = Regex.Match(path, "^" + Drive + "/items/([^/:]+)(/children)?$")).Success && entries.TryGetValue(match.Groups[1].Value, out var item))
        {
            if (method == "GET" && !match.Groups[2].Success)
            {
                Json(context, Item(item));
            }
            else if (method == "GET")
            {
                Json(context, new JsonObject { ["value"] = new JsonArray(Children(item.Id).Select(e => (JsonNode)Item(e)).ToArray()) });
            }
            else
            {
                // Any request that is not a GET makes a folder under the item, named from the JSON
                // body, and answers 201.
                var folder = new Entry { Id = NewId("folder-"), Name = (string)JsonNode.Parse(body)["name"], Parent = item.Id };
                entries[folder.Id] = folder;
                Send(context, 201, "application/json", Item(folder).ToJsonString());
            }
        }
        else if (method == "PUT" && (match = Regex.Match(path, "^" + Drive + "/items/([^/:]+):/(.+):/content$")).Success && entries.ContainsKey(match.Groups[1].Value))
        {
            // The file name is URL-decoded, so "scan%20one.pdf" is stored as "scan one.pdf".
            string name = Uri.UnescapeDataString(match.Groups[2].Value);
            // An existing child with the same name keeps its id and gets the new bytes; otherwise
            // a new file entry is made under the parent.
            var file = Children(match.Groups[1].Value).FirstOrDefault(e => e.Name == name) ?? new Entry { Id = NewId("file-"), Name = name, Parent = match.Groups[1].Value };
            file.Content = body;
            entries[file.Id] = file;
            Send(context, 201, "application/json", Item(file).ToJsonString());
        }
        else
        {
            Send(context, 404, "application/json", "{\"error\":{\"code\":\"itemNotFound\"}}");
        }
    }

    /// <summary>
    /// Scans every entry on each call, so child counts and listings always reflect the current map.
    /// </summary>
    IEnumerable<Entry> Children(string id) => entries.Values.Where(e => e.Parent == id);

    JsonObject Item(Entry e)
    {
        var item = new JsonObject
        {
            ["id"] = e.Id,
            ["name"] = e.Name,
            ["size"] = e.Content?.Length ?? 0,
            ["createdDateTime"] = "2026-01-02T03:04:05Z",
            ["lastModifiedDateTime"] = "2026-01-02T03:04:05Z",
            ["parentReference"] = e.Parent == null ? new JsonObject { ["driveId"] = "drive-1" } : new JsonObject { ["driveId"] = "drive-1", ["id"] = e.Parent },
        };
        // Folders get a folder facet whose childCount is counted at the time of the call, and
        // files get an empty file facet.
        if (e.Content == null)
        {
            item["folder"] = new JsonObject { ["childCount"] = Children(e.Id).Count() };
        }
        else
        {
            item["file"] = new JsonObject();
        }
        return item;
    }

    static void Json(HttpListenerContext context, JsonNode node) => Send(context, 200, "application/json", node.ToJsonString());
}
