// Stands in for Xamarin.Mac's Foundation system classes (bundle, process info, notifications, threads, files): managed equivalents, no native call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ObjCRuntime;

namespace Foundation
{
    public class NSBundle : NSObject
    {
        static NSBundle main;

        public NSBundle(string path) { BundlePath = path; }

        /// <summary>The entry assembly's folder stands for the app bundle; its identifier is the assembly's name.</summary>
        public static NSBundle MainBundle => main ?? (main = new NSBundle(AppContext.BaseDirectory)
        {
            BundleIdentifier = Assembly.GetEntryAssembly()?.GetName().Name,
        });

        public static NSBundle FromPath(string path) => new NSBundle(path);
        public static NSBundle FromUrl(NSUrl url) => url?.Path == null ? null : new NSBundle(url.Path);

        public string BundleIdentifier { get; private set; }
        public string BundlePath { get; }
        public string ResourcePath => BundlePath;
        public NSUrl BundleUrl => NSUrl.FromFilename(BundlePath);
        public NSUrl ResourceUrl => BundleUrl;
        public string ExecutablePath => Environment.ProcessPath;
        /// <summary>
        /// Always empty here, whereas Foundation fills it from the bundle's Info.plist, so
        /// ObjectForInfoDictionary gives null for every key.
        /// </summary>
        public NSDictionary InfoDictionary { get; } = new NSDictionary();

        public NSObject ObjectForInfoDictionary(string key) => InfoDictionary[key];
        public string PathForResource(string name, string ofType)
        {
            var path = System.IO.Path.Combine(ResourcePath, string.IsNullOrEmpty(ofType) ? name : name + "." + ofType);
            return System.IO.File.Exists(path) || System.IO.Directory.Exists(path) ? path : null;
        }
        public string PathForResource(string name, string ofType, string inDirectory)
        {
            return PathForResource(string.IsNullOrEmpty(inDirectory) ? name : System.IO.Path.Combine(inDirectory, name), ofType);
        }
        public NSUrl GetUrlForResource(string name, string fileExtension)
        {
            var path = PathForResource(name, fileExtension);
            return path == null ? null : NSUrl.FromFilename(path);
        }
        /// <summary>
        /// No strings table is read: the value, or the key when the value is empty, comes back,
        /// while Foundation looks the key up in the bundle's localized tables.
        /// </summary>
        public string LocalizedString(string key, string value, string table) => string.IsNullOrEmpty(value) ? key : value;
        public string[] PreferredLocalizations => new[] { System.Globalization.CultureInfo.CurrentUICulture.Name };

        /// <summary>No nib files are shipped: nothing is loaded.</summary>
        public NSArray LoadNib(string nibName, NSObject owner, NSDictionary options) => null;
        public bool LoadNibNamed(string nibName, NSObject owner, out NSArray topLevelObjects)
        {
            topLevelObjects = null;
            return false;
        }
    }

    public struct NSOperatingSystemVersion
    {
        public nint Major;
        public nint Minor;
        public nint PatchVersion;

        public NSOperatingSystemVersion(nint major, nint minor, nint patchVersion)
        {
            Major = major;
            Minor = minor;
            PatchVersion = patchVersion;
        }
    }

    public class NSProcessInfo : NSObject
    {
        public static NSProcessInfo ProcessInfo { get; } = new NSProcessInfo();

        public NSOperatingSystemVersion OperatingSystemVersion
        {
            get
            {
                var v = Environment.OSVersion.Version;
                return new NSOperatingSystemVersion(v.Major, v.Minor, Math.Max(v.Build, 0));
            }
        }
        public string OperatingSystemVersionString => Environment.OSVersion.VersionString;
        public bool IsOperatingSystemAtLeastVersion(NSOperatingSystemVersion version)
        {
            var v = OperatingSystemVersion;
            // Patch versions are not compared: 14.1.0 passes for 14.1.5 here, while Foundation
            // compares all three parts.
            return v.Major != version.Major ? v.Major > version.Major : v.Minor >= version.Minor;
        }
        public string ProcessName => System.Diagnostics.Process.GetCurrentProcess().ProcessName;
        public int ProcessIdentifier => Environment.ProcessId;
        public string HostName => Environment.MachineName;
        public string[] Arguments => Environment.GetCommandLineArgs();
        public nint ProcessorCount => Environment.ProcessorCount;
        public ulong PhysicalMemory => (ulong)GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
        public double SystemUptime => Environment.TickCount64 / 1000.0;
    }

    public class NSNotification : NSObject
    {
        public NSNotification(string name, NSObject obj, NSDictionary userInfo = null)
        {
            Name = name;
            Object = obj;
            UserInfo = userInfo ?? new NSDictionary();
        }

        public string Name { get; }
        public NSObject Object { get; }
        public NSDictionary UserInfo { get; }
    }

    /// <summary>Observers registered by name; Post calls them at once on the posting thread.</summary>
    public class NSNotificationCenter : NSObject
    {
        sealed class Observer : NSObject
        {
            public string Name;
            public NSObject Object;
            public Action<NSNotification> Handler;
        }

        readonly List<Observer> observers = new List<Observer>();

        public static NSNotificationCenter DefaultCenter { get; } = new NSNotificationCenter();

        public NSObject AddObserver(NSString aName, Action<NSNotification> notify, NSObject fromObject = null)
        {
            var observer = new Observer { Name = aName, Object = fromObject, Handler = notify };
            lock (observers) observers.Add(observer);
            return observer;
        }

        /// <summary>
        /// The queue is ignored and the handler runs on the posting thread, while Foundation runs
        /// it on the given queue.
        /// </summary>
        public NSObject AddObserver(NSString aName, Action<NSNotification> notify, NSObject fromObject, NSOperationQueue queue) =>
            AddObserver(aName, notify, fromObject);

        public void RemoveObserver(NSObject observer)
        {
            lock (observers) observers.RemoveAll(o => ReferenceEquals(o, observer));
        }

        public void RemoveObservers(IEnumerable<NSObject> list)
        {
            foreach (var o in list) RemoveObserver(o);
        }

        public void PostNotification(NSNotification notification)
        {
            Observer[] targets;
            lock (observers)
            {
                targets = observers.Where(o => (o.Name == null || o.Name == notification.Name)
                    && (o.Object == null || Equals(o.Object, notification.Object))).ToArray();
            }
            foreach (var o in targets) o.Handler(notification);
        }

        public void PostNotificationName(string aName, NSObject anObject) => PostNotification(new NSNotification(aName, anObject));
        public void PostNotificationName(string aName, NSObject anObject, NSDictionary aUserInfo) => PostNotification(new NSNotification(aName, anObject, aUserInfo));
    }

    public class NSOperationQueue : NSObject
    {
        public static NSOperationQueue MainQueue { get; } = new NSOperationQueue();
        public static NSOperationQueue CurrentQueue => MainQueue;
        /// <summary>
        /// The operation runs at once on the calling thread, where a real queue runs it later and
        /// may use another thread.
        /// </summary>
        public void AddOperation(Action operation) => operation();
    }

    public class NSThread : NSObject
    {
        /// <summary>
        /// Always true, on any thread, where Foundation reports whether the calling thread is the
        /// main one.
        /// </summary>
        public static bool IsMain => true;
        public static bool IsMainThread => true;
        public static void SleepFor(double seconds) => System.Threading.Thread.Sleep(TimeSpan.FromSeconds(seconds));
    }

    public class NSTimer : NSObject
    {
        readonly System.Threading.Timer timer;

        NSTimer(TimeSpan interval, bool repeats, Action<NSTimer> block)
        {
            // The block runs on a thread-pool thread with no run loop, where a scheduled NSTimer
            // fires on the run loop of the thread that made it.
            timer = new System.Threading.Timer(_ => block(this), null, interval, repeats ? interval : System.Threading.Timeout.InfiniteTimeSpan);
        }

        public static NSTimer CreateScheduledTimer(double seconds, bool repeats, Action<NSTimer> block) =>
            new NSTimer(TimeSpan.FromSeconds(seconds), repeats, block);
        public static NSTimer CreateScheduledTimer(TimeSpan when, Action<NSTimer> block) => new NSTimer(when, false, block);
        public static NSTimer CreateRepeatingScheduledTimer(double seconds, Action<NSTimer> block) =>
            new NSTimer(TimeSpan.FromSeconds(seconds), true, block);
        public static NSTimer CreateRepeatingScheduledTimer(TimeSpan when, Action<NSTimer> block) => new NSTimer(when, true, block);

        public bool IsValid { get; private set; } = true;
        public void Invalidate()
        {
            IsValid = false;
            timer.Dispose();
        }
    }

    public class NSRunLoop : NSObject
    {
        public static NSRunLoop Main { get; } = new NSRunLoop();
        public static NSRunLoop Current => Main;
        public static NSString NSDefaultRunLoopMode { get; } = new NSString("kCFRunLoopDefaultMode");
        public static NSString NSRunLoopCommonModes { get; } = new NSString("kCFRunLoopCommonModes");
        /// <summary>
        /// Nothing runs here: AddTimer does not attach the timer, and RunUntil returns at once
        /// without waiting for the date.
        /// </summary>
        public void AddTimer(NSTimer timer, NSString forMode) { }
        public bool RunUntil(NSString runLoopMode, NSDate limitDate) => false;
        public void RunUntil(NSDate date) { }
    }

    public class NSLocale : NSObject
    {
        public NSLocale(string identifier) { Identifier = identifier; }
        public static NSLocale CurrentLocale => new NSLocale(System.Globalization.CultureInfo.CurrentCulture.Name.Replace('-', '_'));
        public static NSLocale SystemLocale => new NSLocale("");
        public static string[] PreferredLanguages => new[] { System.Globalization.CultureInfo.CurrentUICulture.Name };
        public string Identifier { get; }
        public string LocaleIdentifier => Identifier;
        public string LanguageCode => Identifier.Split('_')[0];
        public string CountryCode => Identifier.Contains('_') ? Identifier.Split('_')[1] : null;
    }

    public class NSUserDefaults : NSObject
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static NSUserDefaults StandardUserDefaults { get; } = new NSUserDefaults();

        public string StringForKey(string key) => values.TryGetValue(key, out var v) ? v as string : null;
        public bool BoolForKey(string key) => values.TryGetValue(key, out var v) && v is bool b && b;
        public nint IntForKey(string key) => values.TryGetValue(key, out var v) && v is nint i ? i : 0;
        public void SetString(string value, string key) => values[key] = value;
        public void SetBool(bool value, string key) => values[key] = value;
        public void SetInt(nint value, string key) => values[key] = value;
        public void RemoveObject(string key) => values.Remove(key);
        /// <summary>
        /// Values live only in memory for this process, and nothing is saved even though
        /// Synchronize returns true, whereas Foundation keeps defaults between launches.
        /// </summary>
        public bool Synchronize() => true;
    }

    /// <summary>Notifications between processes; only this process listens here, so they reach its own observers.</summary>
    public class NSDistributedNotificationCenter : NSNotificationCenter
    {
        public static new NSDistributedNotificationCenter DefaultCenter { get; } = new NSDistributedNotificationCenter();

        public void PostNotificationName(string aName, string anObject) => PostNotification(new NSNotification(aName, new NSString(anObject)));
        public void PostNotificationName(string aName, string anObject, NSDictionary aUserInfo, bool deliverImmediately) =>
            PostNotification(new NSNotification(aName, new NSString(anObject), aUserInfo));
    }

    public enum NSSearchPathDirectory : ulong
    {
        ApplicationDirectory = 1,
        LibraryDirectory = 5,
        UserDirectory = 7,
        DocumentDirectory = 9,
        DesktopDirectory = 12,
        CachesDirectory = 13,
        ApplicationSupportDirectory = 14,
        DownloadsDirectory = 15,
        MoviesDirectory = 17,
        MusicDirectory = 18,
        PicturesDirectory = 19,
        TrashDirectory = 102,
    }

    [Flags]
    public enum NSSearchPathDomain : ulong
    {
        None = 0,
        User = 1,
        Local = 2,
        Network = 4,
        System = 8,
        All = 0xffff,
    }

    /// <summary>The standard folders of the Mac layout, under the user's home folder for the user domain.</summary>
    public static class NSSearchPath
    {
        public static string[] GetDirectories(NSSearchPathDirectory directory, NSSearchPathDomain domainMask, bool expandTilde = true)
        {
            var home = expandTilde ? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) : "~";
            var paths = new List<string>();
            if (domainMask.HasFlag(NSSearchPathDomain.User)) paths.Add(Path(home, directory));
            if (domainMask.HasFlag(NSSearchPathDomain.Local)) paths.Add(Path("", directory));
            if (domainMask.HasFlag(NSSearchPathDomain.System)) paths.Add(directory == NSSearchPathDirectory.ApplicationDirectory ? "/System/Applications" : Path("/System", directory));
            return paths.ToArray();
        }

        internal static string Path(string root, NSSearchPathDirectory directory)
        {
            switch (directory)
            {
                case NSSearchPathDirectory.ApplicationDirectory: return root + "/Applications";
                case NSSearchPathDirectory.LibraryDirectory: return root + "/Library";
                case NSSearchPathDirectory.DocumentDirectory: return root + "/Documents";
                case NSSearchPathDirectory.DesktopDirectory: return root + "/Desktop";
                case NSSearchPathDirectory.CachesDirectory: return root + "/Library/Caches";
                case NSSearchPathDirectory.ApplicationSupportDirectory: return root + "/Library/Application Support";
                case NSSearchPathDirectory.DownloadsDirectory: return root + "/Downloads";
                case NSSearchPathDirectory.PicturesDirectory: return root + "/Pictures";
                case NSSearchPathDirectory.TrashDirectory: return root + "/.Trash";
                // Movies, Music and the other directories not listed give the bare root, whereas
                // Foundation gives folders such as ~/Movies and ~/Music.
                default: return root;
            }
        }
    }

    public class NSFileManager : NSObject
    {
        public static NSFileManager DefaultManager { get; } = new NSFileManager();

        public string DisplayName(string path) => System.IO.Path.GetFileName(path.TrimEnd('/'));
        public bool FileExists(string path) => System.IO.File.Exists(path) || System.IO.Directory.Exists(path);

        public NSUrl GetUrl(NSSearchPathDirectory directory, NSSearchPathDomain domain, NSUrl appropriateForUrl, bool shouldCreate, out NSError error)
        {
            error = null;
            var path = NSSearchPath.GetDirectories(directory, domain)[0];
            if (shouldCreate) System.IO.Directory.CreateDirectory(path);
            return NSUrl.CreateFileUrl(path, true);
        }
    }

    public enum NSUserNotificationActivationType : long
    {
        None,
        ContentsClicked,
        ActionButtonClicked,
        Replied,
        AdditionalActionClicked,
    }

    public class NSUserNotification : NSObject
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string InformativeText { get; set; }
        public string Identifier { get; set; }
        public NSDictionary UserInfo { get; set; }
        public string SoundName { get; set; }
        public bool HasActionButton { get; set; }
        public string ActionButtonTitle { get; set; }
        public NSUserNotificationActivationType ActivationType { get; set; }
        public bool Presented { get; internal set; }
        public NSDate DeliveryDate { get; set; }
    }

    public interface INSUserNotificationCenterDelegate : INativeObject
    {
    }

    public class NSUserNotificationCenterDelegate : NSObject, INSUserNotificationCenterDelegate
    {
        public virtual void DidDeliverNotification(NSUserNotificationCenter center, NSUserNotification notification) { }
        public virtual void DidActivateNotification(NSUserNotificationCenter center, NSUserNotification notification) { }
        public virtual bool ShouldPresentNotification(NSUserNotificationCenter center, NSUserNotification notification) => false;
    }

    /// <summary>No notification centre on screen: a delivered notification is kept in the list and the delegate told.</summary>
    public class NSUserNotificationCenter : NSObject
    {
        readonly List<NSUserNotification> delivered = new List<NSUserNotification>();

        public static NSUserNotificationCenter DefaultUserNotificationCenter { get; } = new NSUserNotificationCenter();

        public INSUserNotificationCenterDelegate Delegate { get; set; }
        public NSUserNotification[] DeliveredNotifications => delivered.ToArray();

        public void DeliverNotification(NSUserNotification notification)
        {
            notification.DeliveryDate = NSDate.Now;
            delivered.Add(notification);
            var centerDelegate = Delegate as NSUserNotificationCenterDelegate;
            notification.Presented = centerDelegate?.ShouldPresentNotification(this, notification) ?? false;
            centerDelegate?.DidDeliverNotification(this, notification);
        }

        public void RemoveDeliveredNotification(NSUserNotification notification) => delivered.Remove(notification);
        public void RemoveAllDeliveredNotifications() => delivered.Clear();
    }

    /// <summary>URL loading for HttpClient: the runtime's own handler does the HTTP work.</summary>
    public class NSUrlSessionHandler : System.Net.Http.HttpClientHandler
    {
    }
}
