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
        }

        public string ServerRelativeUrl => GetString(nameof(ServerRelativeUrl));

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
            Context.AddPending(() => file.Fill(Context.Send(HttpMethod.Post,
                Path + "/add(url=" + Quote(parameters.Url) + ",overwrite=" + (parameters.Overwrite ? "true" : "false") + ")", parameters.Content)));
            return file;
        }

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
    }

    public class FileCreationInformation
    {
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
