/*
 * Resolves a file path or URI for a device's icon and hands it to a callback. A preview image in
 * the local Windows device metadata folders is used first. Otherwise a network device, or a USB
 * device reachable through an HTTP-to-USB bridge, has its icon downloaded over HTTP into a cache
 * file named after its model. One IconDownloader per cache path, kept in a static dictionary, lets
 * many callers share one download: each call queues an address and a callback, and a single
 * background task tries the queued addresses in order until one succeeds, then runs every waiting
 * callback with the path. A static lock object guards the dictionary and the file create, open and
 * delete steps, and lookup and bridge failures pass an empty string.
 */
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Elravo.Common.Error;
namespace Elravo.UI.Wpf.Services
{
    public class DeviceIconService : IDeviceIconService
    {
        /// <summary>
        /// Optional; when null, each download creates its own HttpService with
        /// getIconAccessTimeout.
        /// </summary>
        public IHttpService HttpService { get; set; }
        /// <summary>
        /// WPF pack URI to an image embedded in the application, returned by
        /// GetNoSelectedDeviceIcon.
        /// </summary>
        public static readonly string NoSelectedDeviceIconPath = "pack://application:,,,/Resources/Image/05_Home_Status_WorkFlow/png/top_status_no_selected_device.png";
        /// <summary>
        /// Shared by every service instance and every downloader, since it is static: it guards the
        /// downloader dictionary and each open, create and delete of a cached icon file.
        /// </summary>
        private static readonly object lockObj = new object();
        /// <summary>
        /// Keyed by the full cache file path, so devices of the same model in the same cache
        /// directory share one downloader. Entries are never removed, so a finished download is
        /// remembered for the life of the process.
        /// </summary>
        private static readonly Dictionary<string, IconDownloader> IconPathToIconManagerDictionary = new Dictionary<string, IconDownloader>();
        /// <summary>
        /// Serializes download attempts for one cache file; its own state is guarded by lock(this),
        /// separately from lockObj.
        /// </summary>
        private class IconDownloader : IDisposable
        {
            private readonly string iconPath;
            /// <summary>
            /// Addresses still to try. The task dequeues one per attempt, while callbacks stay in
            /// the other queue until a download succeeds, so the two queues are not kept in step.
            /// </summary>
            private readonly Queue<(string IPAddress, string NodeName)> IPAddressAndNodeNameQueue = new Queue<(string IPAddress, string NodeName)>();
            private readonly Queue<Action<string>> OnDownloadedQueue = new Queue<Action<string>>();
            private readonly IHttpService httpService;
            /// <summary>
            /// Set once, after a successful download, and never reset; from then on
            /// RegisterDownload answers at once with the path.
            /// </summary>
            private bool isDownloadCompleted = false;
            /// <summary>
            /// Non-null while a background task is running; it is set and cleared only under
            /// lock(this), so RegisterDownload starts at most one task at a time.
            /// </summary>
            private Task downloadTask = null;
            public IconDownloader(string iconPath, IHttpService httpService)
            {
                this.iconPath = iconPath;
                this.httpService = httpService;
            }
            /// <summary>
            /// Queues one more address to try and one more callback. If the icon is already
            /// downloaded, the callback runs immediately, inside the lock, on the caller's thread.
            /// </summary>
            public void RegisterDownload(string ipAddress, string nodeName, Action<string> onDownloadedAction)
            {
                lock (this)
                {
                    if (isDownloadCompleted)
                    {
                        onDownloadedAction.Invoke(iconPath);
                        return;
                    }
                    IPAddressAndNodeNameQueue.Enqueue((ipAddress, nodeName));
                    OnDownloadedQueue.Enqueue(onDownloadedAction);
                    if (downloadTask != null)
                    {
                        return;
                    }
                    // Only a registration that finds no running task starts one; later ones just
                    // add to the queues, which the running task reads on its next loop.
                    downloadTask = RunDownloadTask();
                }
            }
            private Task RunDownloadTask()
            {
                return Task.Run(async () =>
                {
                    bool result = false;
                    while (true)
                    {
                        (string IPAddress, string NodeName) = (string.Empty, string.Empty);
                        // The empty check and the clearing of downloadTask happen under the same
                        // lock as RegisterDownload. An address enqueued just after the queue ran
                        // dry therefore finds downloadTask null and starts a new task instead of
                        // being stranded.
                        lock (this)
                        {
                            if (IPAddressAndNodeNameQueue.Count == 0)
                            {
                                // When every queued address has failed, the task ends with the
                                // callbacks still queued; they run only if a later registration
                                // leads to a successful download.
                                downloadTask = null;
                                return;
                            }
                            (IPAddress, NodeName) = IPAddressAndNodeNameQueue.Dequeue();
                        }
                        try
                        {
                            result = await DownloadAirPrintIcon(IPAddress, NodeName);
                        }
                        catch (Exception)
                        {
                            // A thrown error counts as a failed attempt, and the loop moves on to
                            // the next queued address.
                            result = false;
                        }
                        if (result == true)
                        {
                            break;
                        }
                    }
                    // After a success, this marks completion, runs every waiting callback with the
                    // path on this thread-pool thread while holding the lock, and drops the
                    // addresses not yet tried.
                    lock (this)
                    {
                        isDownloadCompleted = true;
                        while (OnDownloadedQueue.Count > 0)
                        {
                            OnDownloadedQueue.Dequeue().Invoke(iconPath);
                        }
                        IPAddressAndNodeNameQueue.Clear();
                        downloadTask = null;
                    }
                });
            }
            /// <summary>
            /// Returns true when the cache file holds the icon. Opening it exclusively with
            /// OpenOrCreate either creates an empty file or opens an existing one. A non-empty file
            /// is a hit from an earlier download and needs no network, while an empty one is filled
            /// from the HTTP response. If another handle holds the file, this waits for it to be
            /// released instead. On a non-OK status or any error the file is closed and deleted, so
            /// waiters in WaitForEndFileWriting see it vanish and report failure.
            /// </summary>
            private async Task<bool> DownloadAirPrintIcon(string ipAddress, string nodeName)
            {
                FileStream fileStream = CreateFileStream(iconPath);
                if (fileStream == null)
                {
                    // Another handle has the file. Success here means only that the file could
                    // later be opened exclusively, not that it has content.
                    bool ended = await WaitForEndFileWriting(iconPath);
                    if (ended)
                    {
                        return true;
                    }
                    return false;
                }
                var fileInfo = new FileInfo(iconPath);
                if (fileInfo.Length > 0)
                {
                    fileStream.Close();
                    return true;
                }
                try
                {
                    using (var result = await GetAirPrintIconStream(ipAddress, nodeName))
                    {
                        if (result.StatusCode != HttpStatusCode.OK)
                        {
                            // Closing and deleting under lockObj keeps a waiter from opening the
                            // file between the two steps.
                            lock (lockObj)
                            {
                                fileStream.Close();
                                File.Delete(iconPath);
                            }
                            return false;
                        }
                        // Disposing closes the file after the copy; on this path the stream is not
                        // closed before then.
                        using (fileStream)
                        {
                            result.Value.CopyTo(fileStream);
                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                    lock (lockObj)
                    {
                        fileStream.Close();
                        File.Delete(iconPath);
                    }
                    return false;
                }
            }
            /// <summary>
            /// Polls up to 100 times, 100 ms apart, for the file to become openable with
            /// FileShare.None, so a writer gets roughly 10 seconds plus lock waits. Returns false
            /// at once if the file no longer exists, as after a failed download deleted it. Also
            /// returns false if the file is still held after the last try.
            /// </summary>
            private async static Task<bool> WaitForEndFileWriting(string path)
            {
                var result = false;
                const int retryMax = 100;
                FileStream fileStream;
                for (int i = 0; i < retryMax; i++)
                {
                    lock (lockObj)
                    {
                        var fileInfo = new FileInfo(path);
                        if (!fileInfo.Exists)
                        {
                            return false;
                        }
                        try
                        {
                            // An exclusive open succeeds only when no other handle is open. An
                            // IOException means the file is still held, and the loop retries after
                            // the delay.
                            fileStream = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.None);
                            fileStream.Close();
                            return true;
                        }
                        catch (IOException)
                        {
                        }
                    }
                    await Task.Delay(100);
                }
                return result;
            }
            /// <summary>
            /// Opens or creates the file with no sharing. Null means an IOException, such as
            /// another handle holding the file; other exception types propagate to RunDownloadTask,
            /// which counts them as a failed attempt.
            /// </summary>
            private static FileStream CreateFileStream(string path)
            {
                try
                {
                    lock (lockObj)
                    {
                        return new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                    }
                }
                catch (IOException)
                {
                    return null;
                }
            }
            private Task<HttpResult<Stream>> GetAirPrintIconStream(string ipAddress, string nodeName)
            {
                // Uses the injected service when set, else a new HttpService built with the
                // class's timeout value.
                IHttpService useHttpService = httpService ?? new Elravo.UI.Core.Services.HttpService(getIconAccessTimeout, null);
                return new AirPrintIconService(useHttpService).GetIconStream(ipAddress, nodeName);
            }
            /// <summary>
            /// Only drops pending callbacks; the queued addresses and any running task are left as
            /// they are.
            /// </summary>
            public void Dispose()
            {
                OnDownloadedQueue.Clear();
            }
        }
        /// <summary>
        /// The cache file name is the model name plus ".png"; for example, "M3" gives "M3.png".
        /// </summary>
        private static readonly string IconFileNameFormat = "{0}.png";  // modelName
        /// <summary>
        /// Passed as the timeout argument to the HttpService created when HttpService is null.
        /// </summary>
        private static readonly double getIconAccessTimeout = 3000;
        /// <summary>
        /// Delivers the result only through onDownloadedAction: a local preview path, the cache
        /// file path once downloaded, or an empty string when the device cannot be served. The
        /// callback can run synchronously on the caller's thread or later on a background thread.
        /// </summary>
        public void GetDeviceIcon(DeviceInfoCapability device, IDirectory cacheDirectory, Action<string> onDownloadedAction, byte[] IconData = null)
        {
            // Finds or creates the downloader under lockObj, then registers outside that lock,
            // because RegisterDownload takes the downloader's own lock.
            void GetDeviceIconViaHttp(string ipAddress, string nodeName, string modelName)
            {
                string iconPath = Path.Combine(cacheDirectory.Path, string.Format(IconFileNameFormat, modelName));
                IconDownloader iconDownloader = null;
                lock (lockObj)
                {
                    if (!IconPathToIconManagerDictionary.TryGetValue(iconPath, out iconDownloader))
                    {
                        iconDownloader = new IconDownloader(iconPath, HttpService);
                        IconPathToIconManagerDictionary[iconPath] = iconDownloader;
                    }
                }
                iconDownloader.RegisterDownload(ipAddress, nodeName, onDownloadedAction);
            }

            try
            {
                // Windows device metadata preview images take priority over any download.
                var iconPath = SearchDriverDeviceIcon(device);
                if (iconPath != null)
                {
                    onDownloadedAction.Invoke(iconPath);
                    return;
                }
                switch (device.ConnectionInfo.Interface)
                {
                    case ConnectionType.Network:
                        GetDeviceIconViaHttp(device.ConnectionInfo.IpAddress, device.ConnectionInfo.NodeName, device.ModelName);
                        break;
                    case ConnectionType.Usb:
                        // A USB device is fetched over HTTP only when an HTTP-to-USB bridge
                        // service is registered and the device lists HttpToUsb support; every
                        // other outcome reports an empty string.
                        if (Mvx.CanResolve<IHttpToUsbBridgeService>() && device.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.HttpToUsb))
                        {
                            var service = Mvx.Resolve<IHttpToUsbBridgeService>();
                            if ((long)service.CheckConnection() == (long)ElravoCoreErrorCode.Success)
                            {
                                // Vendor and product IDs are formatted as four uppercase hex
                                // digits; for example, 1234 becomes "04D2".
                                var (result, url) = service.GetUrl(device.ConnectionInfo.VendorId.ToString("X4"), device.ConnectionInfo.ProductId.ToString("X4"));
                                if ((long)result == (long)ElravoCoreErrorCode.Success)
                                {
                                    GetDeviceIconViaHttp(url.Replace("http://", ""), device.ConnectionInfo.NodeName, device.ModelName);
                                    break;
                                }
                                onDownloadedAction.Invoke(string.Empty);
                                break;
                            }
                            onDownloadedAction.Invoke(string.Empty);
                            break;
                        }
                        onDownloadedAction.Invoke(string.Empty);
                        break;
                    default:
                        onDownloadedAction.Invoke(string.Empty);
                        break;
                }
            }
            catch (Exception)
            {
                onDownloadedAction.Invoke(string.Empty);
            }
        }

        public string GetNoSelectedDeviceIcon()
        {
            return NoSelectedDeviceIconPath;
        }

        /// <summary>
        /// Tries the folders in order, searching subfolders too, and returns the first file found
        /// in the first folder that has a match. Returns null when nothing matches or no folder
        /// exists.
        /// </summary>
        private string SearchDriverDeviceIcon(DeviceInfoCapability device)
        {
            var pattern = GetIconNamePattern(device);
            foreach (var directory in GetDeviceDataDirectories())
            {
                if (Directory.Exists(directory))
                {
                    var files = Directory.GetFiles(directory, pattern, SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        return files[0];
                    }
                }
            }
            return null;
        }

        private string GetIconNamePattern(DeviceInfoCapability device)
        {
            var modelName = device.ModelName;
            var removedCompanyName = CompanyUtil.RemoveCompanyNameIfNeeded(modelName);
            // Example: model "BRARORIA M3" may become "PreviewImage-M3.png" if the company name is
            // stripped.
            return $"PreviewImage-{removedCompanyName}.png";
        }

        /// <summary>
        /// Two folders under the user's local application data, listed in search order.
        /// </summary>
        private string[] GetDeviceDataDirectories()
        {
            var localAppData = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            return new[] {
                Path.Combine(localAppData, @"Microsoft\Device Stage\Device"),
                Path.Combine(localAppData, @"Microsoft\Device Metadata\dmrccache")
            };
        }
    }
}
