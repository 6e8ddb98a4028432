// Stands in for Xamarin.Mac's Foundation value classes (strings, numbers, dates, URLs, data, collections): managed values only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ObjCRuntime;

namespace Foundation
{
    public class NSString : NSObject
    {
        readonly string value;

        public NSString() : this(string.Empty) { }
        public NSString(string value) { this.value = value ?? string.Empty; }

        public nint Length => value.Length;
        public static readonly NSString Empty = new NSString(string.Empty);

        /// <summary>A native string handle: here a GC handle to the managed string, freed by ReleaseNative.</summary>
        public static NativeHandle CreateNative(string str) =>
            str == null ? NativeHandle.Zero : System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(str));
        public static string FromHandle(NativeHandle handle) =>
            handle == NativeHandle.Zero ? null : System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target as string;
        public static void ReleaseNative(NativeHandle handle)
        {
            if (handle != NativeHandle.Zero) System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Free();
        }

        public bool Contains(NSString str) => value.Contains(str.value);

        /// <summary>The size the string takes in the attributes' font (an estimate: no glyph metrics here).</summary>
        public CoreGraphics.CGSize StringSize(NSDictionary attributes)
        {
            var font = attributes?[AppKit.NSStringAttributeKey.Font];
            double size = (font as NSNativeValue)?.Value is CoreText.CTFont ctFont ? (double)ctFont.Size : (font as AppKit.NSFont) is AppKit.NSFont nsFont ? (double)nsFont.PointSize : 12;
            return new CoreGraphics.CGSize(value.Length * size * 0.6, size * 1.2);
        }
        /// <summary>
        /// The encoding argument is ignored, and Uri.EscapeUriString always escapes as UTF-8.
        /// </summary>
        public NSString CreateStringByAddingPercentEscapes(NSStringEncoding encoding) => new NSString(Uri.EscapeUriString(value));
        public string CreateStringByReplacingPercentEscapes(NSStringEncoding encoding) => Uri.UnescapeDataString(value);

        public static implicit operator string(NSString value) => value?.value;
        public static explicit operator NSString(string value) => value == null ? null : new NSString(value);

        public override string Description => value;
        public override string ToString() => value;
        public override bool Equals(object obj) => obj is NSString other && other.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public class NSNumber : NSObject
    {
        /// <summary>
        /// Every number is held as a double, so a long beyond 2^53 loses digits, where NSNumber
        /// keeps 64-bit integers exact.
        /// </summary>
        readonly double value;

        public NSNumber(double value) { this.value = value; }
        public NSNumber(int value) { this.value = value; }
        public NSNumber(long value) { this.value = value; }
        public NSNumber(bool value) { this.value = value ? 1 : 0; }
        public NSNumber(float value) { this.value = value; }
        public NSNumber(nint value) { this.value = value; }

        public static NSNumber FromBoolean(bool value) => new NSNumber(value);
        public static NSNumber FromInt32(int value) => new NSNumber(value);
        public static NSNumber FromInt64(long value) => new NSNumber(value);
        public static NSNumber FromDouble(double value) => new NSNumber(value);
        public static NSNumber FromFloat(float value) => new NSNumber(value);
        public static NSNumber FromNInt(nint value) => new NSNumber(value);

        public bool BoolValue => value != 0;
        public int Int32Value => (int)value;
        public long Int64Value => (long)value;
        public nint NIntValue => (nint)value;
        public double DoubleValue => value;
        public float FloatValue => (float)value;

        public static implicit operator NSNumber(int value) => new NSNumber(value);
        public static implicit operator NSNumber(double value) => new NSNumber(value);
        public static implicit operator NSNumber(bool value) => new NSNumber(value);

        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public class NSDate : NSObject
    {
        public NSDate() : this(DateTime.UtcNow) { }
        NSDate(DateTime value) { Value = value.ToUniversalTime(); }

        internal DateTime Value { get; }
        public static NSDate Now => new NSDate(DateTime.UtcNow);
        public double SecondsSinceReferenceDate => (Value - new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        public static explicit operator DateTime(NSDate date) => date.Value;
        public static explicit operator NSDate(DateTime date) => new NSDate(date);
    }

    public class NSUrl : NSObject
    {
        public NSUrl(string urlString)
        {
            AbsoluteString = urlString;
            if (Uri.TryCreate(urlString, UriKind.Absolute, out var uri) && uri.IsFile)
            {
                Path = uri.LocalPath;
            }
        }

        public NSUrl(string path, bool isDir)
        {
            Path = path;
            AbsoluteString = new Uri(System.IO.Path.GetFullPath(path)).AbsoluteUri + (isDir && !path.EndsWith("/") ? "/" : "");
        }

        public static NSUrl FromFilename(string path) => CreateFileUrl(path, Directory(path));
        /// <summary>
        /// relativeToUrl is ignored, so a relative path is resolved against the current directory,
        /// not against the base URL as Foundation does.
        /// </summary>
        public static NSUrl CreateFileUrl(string path, bool isDir, NSUrl relativeToUrl = null) => new NSUrl(path, isDir);
        public static NSUrl CreateFileUrl(string[] pathComponents) => FromFilename(System.IO.Path.Combine(pathComponents));
        public static NSUrl FromString(string url) => new NSUrl(url);
        static bool Directory(string path) => System.IO.Directory.Exists(path);

        public string AbsoluteString { get; }
        public string Path { get; }
        public string LastPathComponent => System.IO.Path.GetFileName((Path ?? AbsoluteString ?? "").TrimEnd('/'));
        public string PathExtension => System.IO.Path.GetExtension(Path ?? AbsoluteString ?? "").TrimStart('.');
        public bool IsFileUrl => Path != null;
        public NSUrl AbsoluteUrl => this;
        public string Scheme => Uri.TryCreate(AbsoluteString, UriKind.Absolute, out var uri) ? uri.Scheme : null;

        public static implicit operator Uri(NSUrl url) => url == null ? null : new Uri(url.AbsoluteString);
        public static implicit operator NSUrl(Uri uri) => uri == null ? null : new NSUrl(uri.AbsoluteUri);

        public string[] PathComponents => Path == null ? new string[0] : new[] { "/" }.Concat(Path.Split('/', StringSplitOptions.RemoveEmptyEntries)).ToArray();

        public static NSString VolumeNameKey { get; } = new NSString("NSURLVolumeNameKey");
        public static NSString VolumeIsLocalKey { get; } = new NSString("NSURLVolumeIsLocalKey");

        /// <summary>The volume of a path: the root volume, which is local.</summary>
        public NSDictionary GetResourceValues(NSString[] keys, out NSError error)
        {
            error = null;
            var values = new NSMutableDictionary();
            foreach (var key in keys)
            {
                if (key.Equals(VolumeNameKey)) values.Add(key, new NSString("/"));
                else if (key.Equals(VolumeIsLocalKey)) values.Add(key, NSNumber.FromBoolean(true));
            }
            return values;
        }

        /// <summary>A bookmark is the path it points at; security scope is not enforced here.</summary>
        public NSData CreateBookmarkData(NSUrlBookmarkCreationOptions options, string[] resourceValues, NSUrl relativeUrl, out NSError error)
        {
            error = null;
            return NSData.FromString(Path ?? AbsoluteString);
        }

        public static NSUrl FromBookmarkData(NSData data, NSUrlBookmarkResolutionOptions options, NSUrl relativeToUrl, out bool isStale, out NSError error)
        {
            error = null;
            var path = data.ToString();
            isStale = !System.IO.File.Exists(path) && !System.IO.Directory.Exists(path);
            return FromFilename(path);
        }

        public bool StartAccessingSecurityScopedResource() => true;
        public void StopAccessingSecurityScopedResource() { }

        public override string ToString() => AbsoluteString;
    }

    [Flags]
    public enum NSUrlBookmarkCreationOptions : ulong
    {
        PreferFileIDResolution = 1 << 8,
        MinimalBookmark = 1 << 9,
        SuitableForBookmarkFile = 1 << 10,
        WithSecurityScope = 1 << 11,
        SecurityScopeAllowOnlyReadAccess = 1 << 12,
    }

    [Flags]
    public enum NSUrlBookmarkResolutionOptions : ulong
    {
        WithoutUI = 1 << 8,
        WithoutMounting = 1 << 9,
        WithSecurityScope = 1 << 10,
    }

    public enum NSStringEncoding : ulong
    {
        ASCIIStringEncoding = 1,
        UTF8 = 4,
        Unicode = 10,
    }

    public static class NSUrlUtilities_NSString
    {
        public static NSString CreateStringByAddingPercentEscapes(this NSString target, NSStringEncoding encoding) =>
            target.CreateStringByAddingPercentEscapes(encoding);
    }

    public class NSData : NSObject, IEnumerable<byte>
    {
        protected byte[] bytes;

        public NSData() { bytes = new byte[0]; }
        protected NSData(byte[] bytes) { this.bytes = bytes; }

        public static NSData FromArray(byte[] bytes) => new NSData((byte[])bytes.Clone());
        public static NSData FromFile(string path) => System.IO.File.Exists(path) ? new NSData(System.IO.File.ReadAllBytes(path)) : null;
        public static NSData FromUrl(NSUrl url) => url?.Path == null ? null : FromFile(url.Path);
        public static NSData FromStream(System.IO.Stream stream)
        {
            var memory = new System.IO.MemoryStream();
            stream.CopyTo(memory);
            return new NSData(memory.ToArray());
        }
        public static NSData FromString(string s) => new NSData(System.Text.Encoding.UTF8.GetBytes(s));

        public nuint Length => (nuint)bytes.Length;
        public byte[] ToArray() => (byte[])bytes.Clone();
        public System.IO.Stream AsStream() => new System.IO.MemoryStream(bytes, false);
        public bool Save(string path, bool atomically)
        {
            // The atomically flag is ignored: the bytes go straight to the file, whereas
            // Foundation writes a temporary file and renames it into place.
            System.IO.File.WriteAllBytes(path, bytes);
            return true;
        }
        public bool Save(string path, bool atomically, out NSError error)
        {
            error = null;
            return Save(path, atomically);
        }
        public override string ToString() => System.Text.Encoding.UTF8.GetString(bytes);

        public IEnumerator<byte> GetEnumerator() => ((IEnumerable<byte>)bytes).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => bytes.GetEnumerator();
    }

    public class NSMutableData : NSData
    {
        public NSMutableData() { }
        public void AppendData(NSData data) => bytes = bytes.Concat(data.ToArray()).ToArray();
    }

    public class NSArray : NSObject, IEnumerable<NSObject>
    {
        protected readonly List<NSObject> items = new List<NSObject>();

        public NSArray() { }
        protected NSArray(IEnumerable<NSObject> items) { this.items.AddRange(items); }

        public nuint Count => (nuint)items.Count;
        public T GetItem<T>(nuint index) where T : NSObject => (T)items[(int)index];
        public NSObject this[nint index] => items[(int)index];

        public static NSArray FromObjects(params object[] items) => new NSArray(items.Select(FromObject));
        public static NSArray FromNSObjects(params NSObject[] items) => new NSArray(items);
        public static NSArray FromStrings(params string[] items) => new NSArray(items.Select(s => (NSObject)new NSString(s)));
        /// <summary>
        /// Always an empty array: no native handle is read, unlike Xamarin.Mac, which converts the
        /// native array's items.
        /// </summary>
        public static T[] ArrayFromHandle<T>(NativeHandle handle) where T : class, INativeObject => new T[0];

        public IEnumerator<NSObject> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class NSMutableArray : NSArray
    {
        public NSMutableArray() { }
        public void Add(NSObject item) => items.Add(item);
        /// <summary>
        /// A missing item gives nuint.MaxValue, not Foundation's NSNotFound, which equals
        /// nint.MaxValue as in NSRange.NotFound below.
        /// </summary>
        public nuint IndexOf(NSObject item) => items.IndexOf(item) is int i && i >= 0 ? (nuint)i : nuint.MaxValue;
        public void RemoveAllObjects() => items.Clear();
        public void RemoveObject(nint index) => items.RemoveAt((int)index);
        public void Insert(NSObject item, nint index) => items.Insert((int)index, item);
    }

    public class NSMutableArray<T> : NSMutableArray, IEnumerable<T> where T : class, INativeObject
    {
        public NSMutableArray() { }
        public NSMutableArray(params T[] values) { foreach (var v in values) items.Add(v as NSObject); }
        public void Add(T item) => items.Add(item as NSObject);
        public nuint IndexOf(T item) => IndexOf(item as NSObject);
        public new T this[nint index] => items[(int)index] as T;
        public new IEnumerator<T> GetEnumerator() => items.Cast<T>().GetEnumerator();
    }

    public class NSDictionary : NSObject, IEnumerable<KeyValuePair<NSObject, NSObject>>
    {
        /// <summary>
        /// Keys match through Equals: NSString keys by their text, but NSNumber and other keys only
        /// by reference, where Foundation compares keys with isEqual.
        /// </summary>
        protected readonly Dictionary<NSObject, NSObject> entries = new Dictionary<NSObject, NSObject>();

        public NSDictionary() { }
        public NSDictionary(NSObject key, NSObject value) { entries[key] = value; }
        public NSDictionary(object key, object value) { entries[FromObject(key)] = value as NSObject ?? new NSNativeValue(value); }

        public static NSDictionary FromObjectAndKey(NSObject value, NSObject key) => new NSDictionary(key, value);
        public static NSDictionary FromObjectsAndKeys(object[] objects, object[] keys)
        {
            var d = new NSDictionary();
            for (int i = 0; i < keys.Length; i++) d.entries[FromObject(keys[i])] = FromObject(objects[i]);
            return d;
        }

        public nuint Count => (nuint)entries.Count;
        public NSObject[] Keys => entries.Keys.ToArray();
        public NSObject[] Values => entries.Values.ToArray();
        public virtual NSObject this[NSObject key]
        {
            get => entries.TryGetValue(key, out var v) ? v : null;
            set => entries[key] = value;
        }
        public virtual NSObject this[NSString key]
        {
            get => this[(NSObject)key];
            set => this[(NSObject)key] = value;
        }
        public virtual NSObject this[string key]
        {
            get => this[(NSObject)new NSString(key)];
            set => this[(NSObject)new NSString(key)] = value;
        }
        public NSObject ObjectForKey(NSObject key) => this[key];
        public bool TryGetValue(NSObject key, out NSObject value) => entries.TryGetValue(key, out value);

        /// <summary>A property list file holding string keys and string values (the plain XML form).</summary>
        public static NSDictionary FromFile(string path)
        {
            if (!System.IO.File.Exists(path)) return null;
            var dictionary = new NSDictionary();
            var plist = System.Xml.Linq.XDocument.Load(path).Root?.Element("dict");
            var nodes = plist?.Elements().ToList() ?? new List<System.Xml.Linq.XElement>();
            for (int i = 0; i + 1 < nodes.Count; i += 2)
            {
                dictionary.entries[new NSString(nodes[i].Value)] = new NSString(nodes[i + 1].Value);
            }
            return dictionary;
        }

        public bool WriteToFile(string path, bool useAuxiliaryFile)
        {
            var dict = new System.Xml.Linq.XElement("dict");
            foreach (var pair in entries)
            {
                // Every value is written as a string element from ToString, so numbers and nested
                // collections lose their type, unlike Foundation's typed property lists.
                dict.Add(new System.Xml.Linq.XElement("key", pair.Key?.ToString()), new System.Xml.Linq.XElement("string", pair.Value?.ToString()));
            }
            new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement("plist", new System.Xml.Linq.XAttribute("version", "1.0"), dict)).Save(path);
            return true;
        }
        public bool ContainsKey(NSObject key) => entries.ContainsKey(key);

        public IEnumerator<KeyValuePair<NSObject, NSObject>> GetEnumerator() => entries.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => entries.GetEnumerator();
    }

    public class NSMutableDictionary : NSDictionary
    {
        public NSMutableDictionary() { }
        public void Add(NSObject key, NSObject value) => entries[key] = value;
        public void SetValueForKey(NSObject value, NSObject key) => entries[key] = value;
        public void Remove(NSObject key) => entries.Remove(key);
        public void Clear() => entries.Clear();
    }

    public class NSDictionary<TKey, TValue> : NSDictionary where TKey : class, INativeObject where TValue : class, INativeObject
    {
        public NSDictionary() { }
        public NSDictionary(TKey key, TValue value) : base(key as NSObject, value as NSObject) { }
        public TValue this[TKey key] => base[key as NSObject] as TValue;
    }

    public class NSMutableDictionary<TKey, TValue> : NSMutableDictionary where TKey : class, INativeObject where TValue : class, INativeObject
    {
        public NSMutableDictionary() { }
        public void Add(TKey key, TValue value) => base.Add(key as NSObject, value as NSObject);
        public TValue this[TKey key]
        {
            get => base[key as NSObject] as TValue;
            set => base[key as NSObject] = value as NSObject;
        }
    }

    public class NSIndexSet : NSObject, IEnumerable<nuint>
    {
        protected readonly SortedSet<nuint> indexes = new SortedSet<nuint>();

        public NSIndexSet() { }
        public NSIndexSet(nint index) { indexes.Add((nuint)index); }
        public NSIndexSet(nuint index) { indexes.Add(index); }
        public NSIndexSet(int index) { indexes.Add((nuint)index); }

        public static NSIndexSet FromNSRange(NSRange range)
        {
            var set = new NSIndexSet();
            for (nint i = range.Location; i < range.Location + range.Length; i++) set.indexes.Add((nuint)i);
            return set;
        }
        public static NSIndexSet FromArray(int[] items)
        {
            var set = new NSIndexSet();
            foreach (var i in items) set.indexes.Add((nuint)i);
            return set;
        }

        public nuint Count => (nuint)indexes.Count;
        /// <summary>
        /// An empty set gives nuint.MaxValue here, where Foundation gives NSNotFound.
        /// </summary>
        public nuint FirstIndex => indexes.Count == 0 ? nuint.MaxValue : indexes.Min;
        public nuint LastIndex => indexes.Count == 0 ? nuint.MaxValue : indexes.Max;
        public bool Contains(nuint index) => indexes.Contains(index);
        public nuint[] ToArray() => indexes.ToArray();
        public T[] ToArray<T>() => indexes.Select(i => (T)Convert.ChangeType(i, typeof(T))).ToArray();

        public IEnumerator<nuint> GetEnumerator() => indexes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => indexes.GetEnumerator();
    }

    public class NSMutableIndexSet : NSIndexSet
    {
        public void Add(nuint index) => indexes.Add(index);
        public void Clear() => indexes.Clear();
    }

    public struct NSRange
    {
        public nint Location;
        public nint Length;

        public NSRange(nint start, nint len) { Location = start; Length = len; }
        public NSRange(int start, int len) { Location = start; Length = len; }
        public static readonly nint NotFound = nint.MaxValue;
    }

    public class NSError : NSObject
    {
        public NSError() { }
        public NSError(NSString domain, nint code, NSDictionary userInfo = null)
        {
            Domain = domain;
            Code = code;
            UserInfo = userInfo;
        }

        public string Domain { get; }
        public nint Code { get; }
        public NSDictionary UserInfo { get; }
        /// <summary>
        /// User info is ignored and the text is always the domain, a space and the code, where
        /// Foundation prefers a localized description found in user info.
        /// </summary>
        public string LocalizedDescription => Domain + " " + Code;
        public override string ToString() => LocalizedDescription;
    }

    public class NSErrorException : Exception
    {
        public NSErrorException(NSError error) : base(error?.LocalizedDescription) { Error = error; }
        public NSError Error { get; }
        public nint Code => Error?.Code ?? 0;
        public string Domain => Error?.Domain;
    }

    /// <summary>A value that is no NSObject (a CoreFoundation object) held in a collection.</summary>
    public class NSNativeValue : NSObject
    {
        public NSNativeValue(object value) { Value = value; }
        public object Value { get; }
    }

    public class NSCoder : NSObject
    {
    }
}
