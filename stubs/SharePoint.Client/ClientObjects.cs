// Stand-in for SharePoint CSOM (Microsoft.SharePoint.Client): the client objects SharePointService uses, filled from REST answers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace Microsoft.SharePoint.Client
{
    public abstract class ClientObject
    {
        private readonly Dictionary<string, JsonElement> _properties = new Dictionary<string, JsonElement>();

        protected ClientObject(ClientContext context, string path)
        {
            Context = context;
            Path = path;
        }

        public ClientContext Context { get; }

        internal string Path { get; }

        internal virtual void Fill(JsonElement json)
        {
            foreach (var property in json.EnumerateObject())
            {
                _properties[property.Name] = property.Value;
            }
        }

        internal JsonElement GetProperty(string name)
        {
            if (!_properties.TryGetValue(name, out var value))
            {
                throw new PropertyOrFieldNotInitializedException(name);
            }
            return value;
        }

        internal string GetString(string name)
        {
            return GetProperty(name).GetString();
        }

        internal static string Quote(string value)
        {
            return "'" + Uri.EscapeDataString(value.Replace("'", "''")) + "'";
        }
    }

    public class Web : ClientObject
    {
        internal Web(ClientContext context) : base(context, "web")
        {
            Lists = new ListCollection(context, "web/lists");
        }

        public ListCollection Lists { get; }

        public Folder GetFolderByServerRelativeUrl(string serverRelativeUrl)
        {
            return new Folder(Context, "web/GetFolderByServerRelativeUrl(" + Quote(serverRelativeUrl) + ")");
        }
    }

    public class ListCollection : ClientObject, IEnumerable<List>
    {
        internal ListCollection(ClientContext context, string path) : base(context, path)
        {
        }

        public List GetByTitle(string title)
        {
            return new List(Context, Path + "/GetByTitle(" + Quote(title) + ")");
        }

        /// <summary>The list is created on the next ExecuteQuery.</summary>
        public List Add(ListCreationInformation parameters)
        {
            var list = GetByTitle(parameters.Title);
            var body = JsonSerializer.SerializeToUtf8Bytes(new Dictionary<string, object>
            {
                ["Title"] = parameters.Title,
                ["Description"] = parameters.Description,
                ["BaseTemplate"] = parameters.TemplateType,
                ["OnQuickLaunch"] = parameters.QuickLaunchOption == QuickLaunchOptions.On,
            });
            Context.AddPending(() => list.Fill(Context.Send(HttpMethod.Post, Path, body, "application/json;odata=nometadata")));
            return list;
        }

        /// <summary>
        /// Each enumeration sends a new request in this stub; CSOM throws
        /// CollectionNotInitializedException for a collection that was not loaded.
        /// </summary>
        public IEnumerator<List> GetEnumerator()
        {
            var items = new List<List>();
            foreach (var json in Context.Send(HttpMethod.Get, Path, null).GetProperty("value").EnumerateArray())
            {
                var list = GetByTitle(json.GetProperty("Title").GetString());
                list.Fill(json);
                items.Add(list);
            }
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class List : ClientObject
    {
        internal List(ClientContext context, string path) : base(context, path)
        {
            RootFolder = new Folder(context, path + "/RootFolder");
        }

        public string Title => GetString(nameof(Title));

        public int BaseTemplate => GetProperty(nameof(BaseTemplate)).GetInt32();

        public string DefaultViewUrl => GetString(nameof(DefaultViewUrl));

        public string DocumentTemplateUrl => GetString(nameof(DocumentTemplateUrl));

        public Folder RootFolder { get; }

        /// <summary>The list's properties go with its creation; there is nothing more to send.</summary>
        public void Update()
        {
        }

        public BasePermissions EffectiveBasePermissions
        {
            get
            {
                var json = GetProperty(nameof(EffectiveBasePermissions));
                return new BasePermissions(ulong.Parse(json.GetProperty("High").GetString()), ulong.Parse(json.GetProperty("Low").GetString()));
            }
        }
    }

    public class Folder : ClientObject
    {
        internal Folder(ClientContext context, string path) : base(context, path)
        {
            Files = new FileCollection(context, path + "/Files");
            Folders = new FolderCollection(context, path + "/Folders");
        }

        public string ServerRelativeUrl => GetString(nameof(ServerRelativeUrl));

        public string Name => GetString(nameof(Name));

        public FolderCollection Folders { get; }

        public FileCollection Files { get; }
    }

    public class FileCollection : ClientObject, IEnumerable<File>
    {
        private readonly List<File> _items = new List<File>();

        internal FileCollection(ClientContext context, string path) : base(context, path)
        {
        }

        internal override void Fill(JsonElement json)
        {
            _items.Clear();
            foreach (var item in json.GetProperty("value").EnumerateArray())
            {
                var file = new File(Context, Path + "(" + Quote(item.GetProperty("Name").GetString()) + ")");
                file.Fill(item);
                _items.Add(file);
            }
        }

        /// <summary>
        /// The file goes up on the next ExecuteQuery.
        /// </summary>
        public File Add(FileCreationInformation parameters)
        {
            var file = new File(Context, Path + "(" + Quote(parameters.Url) + ")");
            var content = parameters.Content;
            if (content == null && parameters.ContentStream != null)
            {
                var buffer = new System.IO.MemoryStream();
                parameters.ContentStream.CopyTo(buffer);
                content = buffer.ToArray();
            }
            Context.AddPending(() => file.Fill(Context.Send(HttpMethod.Post,
                Path + "/add(url=" + Quote(parameters.Url) + ",overwrite=" + (parameters.Overwrite ? "true" : "false") + ")", content)));
            return file;
        }

        /// <summary>
        /// An unloaded collection enumerates as empty in this stub, while CSOM throws
        /// CollectionNotInitializedException.
        /// </summary>
        public IEnumerator<File> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class File : ClientObject
    {
        internal File(ClientContext context, string path) : base(context, path)
        {
        }

        public string Name => GetString(nameof(Name));

        public string ServerRelativeUrl => GetString(nameof(ServerRelativeUrl));

        /// <summary>Sends the first slice of a sliced upload; the value is the offset reached.</summary>
        public ClientResult<long> StartUpload(Guid uploadId, System.IO.Stream stream)
        {
            return SendSlice("StartUpload(uploadId=guid'" + uploadId + "')", stream);
        }

        public ClientResult<long> ContinueUpload(Guid uploadId, long fileOffset, System.IO.Stream stream)
        {
            return SendSlice("ContinueUpload(uploadId=guid'" + uploadId + "',fileOffset=" + fileOffset + ")", stream);
        }

        /// <summary>Sends the last slice; the file is complete after the next ExecuteQuery.</summary>
        public File FinishUpload(Guid uploadId, long fileOffset, System.IO.Stream stream)
        {
            var body = ReadAll(stream);
            Context.AddPending(() => Fill(Context.Send(HttpMethod.Post, Path + "/FinishUpload(uploadId=guid'" + uploadId + "',fileOffset=" + fileOffset + ")", body)));
            return this;
        }

        public void CancelUpload(Guid uploadId)
        {
            Context.AddPending(() => Context.Send(HttpMethod.Post, Path + "/CancelUpload(uploadId=guid'" + uploadId + "')", null));
        }

        public void DeleteObject()
        {
            Context.AddPending(() => Context.Send(HttpMethod.Delete, Path, null));
        }

        private ClientResult<long> SendSlice(string call, System.IO.Stream stream)
        {
            var result = new ClientResult<long>();
            var body = ReadAll(stream);
            Context.AddPending(() =>
            {
                var json = Context.Send(HttpMethod.Post, Path + "/" + call, body);
                var value = json.GetProperty("value");
                result.Value = value.ValueKind == JsonValueKind.String ? long.Parse(value.GetString()) : value.GetInt64();
            });
            return result;
        }

        private static byte[] ReadAll(System.IO.Stream stream)
        {
            var buffer = new System.IO.MemoryStream();
            stream.CopyTo(buffer);
            return buffer.ToArray();
        }
    }

    /// <summary>A value that the server answers on the next ExecuteQuery.</summary>
    public class ClientResult<T>
    {
        public T Value { get; internal set; }
    }

    public class FolderCollection : ClientObject, IEnumerable<Folder>
    {
        private List<Folder> _items;

        internal FolderCollection(ClientContext context, string path) : base(context, path)
        {
        }

        internal override void Fill(JsonElement json)
        {
            _items = new List<Folder>();
            foreach (var item in json.GetProperty("value").EnumerateArray())
            {
                var folder = ByUrl(item.GetProperty("Name").GetString());
                folder.Fill(item);
                _items.Add(folder);
            }
        }

        private Folder ByUrl(string name) => new Folder(Context, Path + "/GetByUrl(" + Quote(name) + ")");

        /// <summary>The folder is created on the next ExecuteQuery.</summary>
        public Folder Add(string url)
        {
            var folder = ByUrl(url);
            Context.AddPending(() => folder.Fill(Context.Send(HttpMethod.Post, Path + "/add(url=" + Quote(url) + ")", null)));
            return folder;
        }

        /// <summary>Not loaded yet: the folders are read from the server when enumerated (as a query's result is).</summary>
        public IEnumerator<Folder> GetEnumerator()
        {
            // CSOM throws CollectionNotInitializedException at this point instead of fetching.
            if (_items == null)
            {
                Fill(Context.Send(HttpMethod.Get, Path, null));
            }
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class ClientObjectQueryableExtension
    {
        /// <summary>The objects come with all their properties, so the retrievals need no separate request.</summary>
        public static IQueryable<T> Include<T>(this IEnumerable<T> clientObjects, params System.Linq.Expressions.Expression<Func<T, object>>[] retrievals) where T : ClientObject
        {
            return clientObjects.AsQueryable();
        }
    }

    public class ListCreationInformation
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public int TemplateType { get; set; }

        public QuickLaunchOptions QuickLaunchOption { get; set; }
    }

    public enum QuickLaunchOptions
    {
        Off,
        On,
        DefaultValue,
    }

    public class FileCreationInformation
    {
        public System.IO.Stream ContentStream { get; set; }

        public string Url { get; set; }

        public byte[] Content { get; set; }

        public bool Overwrite { get; set; }
    }

    public class BasePermissions
    {
        private readonly ulong _high;
        private readonly ulong _low;

        internal BasePermissions(ulong high, ulong low)
        {
            _high = high;
            _low = low;
        }

        /// <summary>
        /// Permission n is bit n-1 of the 128-bit mask (Low holds bits 0-63).
        /// </summary>
        public bool Has(PermissionKind perm)
        {
            var bit = (int)perm - 1;
            return bit < 64 ? ((_low >> bit) & 1) == 1 : ((_high >> (bit - 64)) & 1) == 1;
        }
    }

    public enum PermissionKind
    {
        AddListItems = 2,
    }

    public enum ListTemplateType
    {
        DocumentLibrary = 101,
    }

    public class ClientRequestException : Exception
    {
        public ClientRequestException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Holds only the message; the CSOM ServerException also exposes the server's error code and
    /// error type name.
    /// </summary>
    public class ServerException : Exception
    {
        public ServerException(string message) : base(message)
        {
        }
    }

    public class PropertyOrFieldNotInitializedException : Exception
    {
        public PropertyOrFieldNotInitializedException(string name) : base("The property or field '" + name + "' has not been initialized.")
        {
        }
    }
}
