/*
 * Resolves a device's icon to a PNG file in a cache folder and reports its path through a
 * callback, or an empty string when no icon can be had. Network devices are fetched at their
 * address. USB devices need an HTTP-to-USB bridge from the IoC container, which supplies a URL.
 * One IconDownloader per icon path is kept in a static dictionary, so concurrent requests for the
 * same model share one background download and every queued callback gets its result. A static
 * lock also guards the icon file's open, delete and readiness checks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Services
{
    public class DeviceIconService : IDeviceIconService
    {
        /// <summary>
        /// This lock is static and shared by all instances and downloaders. It guards the
        /// dictionary and each exclusive open, delete and release check on the icon files.
        /// </summary>
        private static readonly object lockObj = new object();

        /// <summary>
        /// Entries are only added, never removed. Once a downloader has succeeded, later requests
        /// for its path get the path at once without the file being checked again.
        /// </summary>
        private static readonly Dictionary<string, IconDownloader> IconPathToIconManagerDictionary = new Dictionary<string, IconDownloader>();

        public static readonly string NoSelectedDeviceIconPath = BundleResourceUtils.PngPath("top_status_no_selected_device", "Image/05_Home_Status_WorkFlow/png");

        private static readonly string IconFileNameFormat = "{0}.png";

        /// <summary>
        /// This timeout is handed to the fallback HttpService, which is built only when no
        /// HttpService property is set.
        /// </summary>
        private static readonly double getIconAccessTimeout = 3000;

        public IHttpService HttpService { get; set; }

        /// <summary>
        /// The callback may run at once on the calling thread, for every failure path and for an
        /// already finished download. It may also run later on a thread-pool thread once a download
        /// ends. Any exception raised here, such as from a missing ConnectionInfo, becomes an
        /// empty-path callback.
        /// </summary>
        public void GetDeviceIcon(DeviceInfoCapability device, IDirectory cacheDirectory, Action<string> onDownloadedAction, byte[] IconData = null)
        {
            try
            {
                switch (device.ConnectionInfo.Interface)
                {
                    case Common.Descriptor.Element.ConnectionType.Network:
                        GetDeviceIconViaHttp(device.ConnectionInfo.IpAddress, device.ConnectionInfo.NodeName, device.ModelName);
                        break;
                    case Common.Descriptor.Element.ConnectionType.Usb:
                        // USB needs a bridge registered in the IoC container and a device that
                        // reports HttpToUsb. Otherwise the caller gets an empty path.
                        if (MvvmCross.Mvx.IoCProvider.CanResolve<IHttpToUsbBridgeService>() && device.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.HttpToUsb))
                        {
                            IHttpToUsbBridgeService httpToUsbBridge = MvvmCross.Mvx.IoCProvider.Resolve<IHttpToUsbBridgeService>();
                            if (httpToUsbBridge.CheckConnection() == ElravoCoreErrorCode.Success)
                            {
                                (var errorCode, var info) = httpToUsbBridge.GetUrl(device.ConnectionInfo.VendorId.ToString("X4"), device.ConnectionInfo.ProductId.ToString("X4"));
                                if (errorCode == ElravoCoreErrorCode.Success)
                                {
                                    GetDeviceIconViaHttp(info.Replace("http://", ""), device.ConnectionInfo.NodeName, device.ModelName);
                                }
                                else
                                {
                                    onDownloadedAction(string.Empty);
                                    break;
                                }
                            }
                            else
                            {
                                onDownloadedAction(string.Empty);
                                break;
                            }
                        }
                        else
                        {
                            onDownloadedAction(string.Empty);
                        }
                        break;
                    default:
                        onDownloadedAction(string.Empty);
                        break;
                }
            }
            catch (Exception)
            {
                onDownloadedAction(string.Empty);
            }

            void GetDeviceIconViaHttp(string IPAddress, string nodeName, string ModelName)
            {
                // The file name is only the model name plus .png, so all devices of one model
                // share a single cached icon whatever their address.
                var iconPath = Path.Combine(cacheDirectory.Path, string.Format(IconFileNameFormat, device.ModelName));

                IconDownloader iconManager = null;
                // The lookup and the insert happen under one lock, so two callers for the same
                // path can't each create a downloader.
                lock (lockObj)
                {
                    if (!IconPathToIconManagerDictionary.TryGetValue(iconPath, out iconManager))
                    {
                        iconManager = new IconDownloader(iconPath, HttpService);
                        IconPathToIconManagerDictionary[iconPath] = iconManager;
                    }
                }

                // MacではファイルストリームをオープンしたままUIへアイコンを反映すると
                // Readonlyで開こうがアイコンが更新できなくなってしまう。ストリームを閉じることに
                // より解消することが分かったためここでのファイルオープンは行わない
                iconManager.RegisterDownload(IPAddress, nodeName, onDownloadedAction);
            }
        }

        public string GetNoSelectedDeviceIcon() => NoSelectedDeviceIconPath;

        /// <summary>
        /// Coordinates downloads for one icon path. Addresses and callbacks are queued in pairs,
        /// and one background loop tries the addresses in turn. The first success runs every
        /// waiting callback and marks the downloader as done.
        /// </summary>
        private class IconDownloader : IDisposable
        {
            private readonly string iconPath;
            private readonly IHttpService httpService;
            private readonly Queue<(string, string)> IPAddressAndNodeNameQueue = new Queue<(string, string)>();
            private readonly Queue<Action<string>> OnDownloadedQueue = new Queue<Action<string>>();
            /// <summary>
            /// Once set, this is never reset, so later registrations are answered at once with the
            /// path.
            /// </summary>
            private bool isDownloadCompleted;
            /// <summary>
            /// This is non-null while a worker loop runs. The loop clears it under the same lock it
            /// uses to decide to exit, so a registration either joins the running loop's queue or
            /// starts a new loop.
            /// </summary>
            private Task downloadTask;

            public IconDownloader(string iconPath, IHttpService httpService)
            {
                this.iconPath = iconPath;
                this.httpService = httpService;
            }

            public void RegisterDownload(string ipAddress, string nodeName, Action<string> onDownloadedAction)
            {
                lock (this)
                {
                    if (isDownloadCompleted)
                    {
                        // The callback runs while the lock on this downloader is held.
                        onDownloadedAction(iconPath);
                        return;
                    }

                    IPAddressAndNodeNameQueue.Enqueue((ipAddress, nodeName));
                    OnDownloadedQueue.Enqueue(onDownloadedAction);

                    // A loop is already running, and it will pick up the address just queued.
                    if (downloadTask != null)
                    {
                        return;
                    }

                    downloadTask = RunDownloadTask();
                }
            }

            /// <summary>
            /// Each address is taken off the queue under the lock and downloaded outside it, so new
            /// registrations can be added during a download. A failed attempt moves on to the next
            /// address. If the queue empties with no success, the callbacks stay queued, and a
            /// later registration starts a new loop that delivers them if it succeeds.
            /// </summary>
            private Task RunDownloadTask()
            {
                return Task.Run(async () =>
                {
                    while (true)
                    {
                        string ipAddress;
                        string nodeName;
                        lock (this)
                        {
                            if (IPAddressAndNodeNameQueue.Count == 0)
                            {
                                // ダウンロードタスク完了
                                downloadTask = null;
                                break;
                            }
                            (ipAddress, nodeName) = IPAddressAndNodeNameQueue.Dequeue();
                        }

                        // After a success the callbacks run on the worker thread while the lock is
                        // held, and any addresses not yet tried are dropped.
                        if (await DownloadAirPrintIcon(ipAddress, nodeName))
                        {
                            lock (this)
                            {
                                isDownloadCompleted = true;
                                while (OnDownloadedQueue.Count > 0)
                                {
                                    OnDownloadedQueue.Dequeue()(iconPath);
                                }
                                IPAddressAndNodeNameQueue.Clear();

                                // ダウンロードタスク完了
                                downloadTask = null;
                                break;
                            }
                        }
                    }
                });
            }

            /// <summary>
            /// There are three outcomes. If the file can't be opened exclusively, the code waits
            /// for its holder to release it. If the file already has bytes, it counts as cached.
            /// Otherwise the icon is fetched and written. On a non-OK status or an exception, the
            /// just-opened file is closed and deleted under the static lock, so a later attempt
            /// starts fresh.
            /// </summary>
            private async Task<bool> DownloadAirPrintIcon(string ipAddress, string nodeName)
            {
                var iconDownloadFileStream = CreateFileStream(iconPath);
                if (iconDownloadFileStream == null)
                {
                    // ファイルを開けない場合は書き込み完了を待って再度チェック
                    if (await WaitForEndFileWriting(iconPath))
                    {
                        // ダウンロード成功
                        return true;
                    }
                    // ダウンロード失敗
                    return false;
                }

                var iconInfo = new FileInfo(iconPath);
                // ファイル取得済みの場合、処理を終了
                if (iconInfo.Length > 0)
                {
                    iconDownloadFileStream.Close();
                    return true;
                }

                try
                {
                    using (var getIconResult = await GetAirPrintIconStream(ipAddress, nodeName))
                    {
                        if (getIconResult.StatusCode != HttpStatusCode.OK)
                        {
                            lock (lockObj)
                            {
                                iconDownloadFileStream.Close();
                                File.Delete(iconPath);
                            }
                            return false;
                        }

                        // Copying is synchronous, and the using block closes the file stream once
                        // the copy is done.
                        using (iconDownloadFileStream)
                        {
                            getIconResult.Value.CopyTo(iconDownloadFileStream);
                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                    lock (lockObj)
                    {
                        iconDownloadFileStream.Close();
                        File.Delete(iconPath);
                    }
                    return false;
                }
            }

            /// <summary>
            /// アイコンファイルの保存を完了するまで待つ
            /// </summary>
            private static async Task<bool> WaitForEndFileWriting(string path)
            {
                var isSuccessDownloadIconResult = false;
                // Polls up to 100 times, 100 ms apart (about 10 seconds plus lock waits), trying
                // an exclusive write open. This succeeds once nothing else holds the file and
                // fails at once if the file is gone. Opening with FileMode.Open does not truncate
                // the icon.
                for (var i = 0; i < 100; i++)
                {
                    lock (lockObj)
                    {
                        var iconInfo = new FileInfo(path);
                        // ファイル消失
                        if (!iconInfo.Exists)
                        {
                            return false;
                        }
                        try
                        {
                            new FileStream(path, FileMode.Open, FileAccess.Write,
                                FileShare.None).Close();
                            return true;
                        }
                        catch (IOException)
                        {
                            // ダウンロード中は開けない
                        }
                    }
                    await Task.Delay(100);
                }
                return isSuccessDownloadIconResult;
            }

            private static FileStream CreateFileStream(string path)
            {
                try
                {
                    lock (lockObj)
                    {
                        // OpenOrCreate makes an empty file when none exists. FileShare.None makes
                        // the open fail with IOException while anything else holds the file, and
                        // only that exception is turned into null.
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
                // The injected HttpService is used when set, otherwise a new one with the 3000
                // timeout. A new AirPrintIconService is built for each attempt.
                var service = new AirPrintIconService(httpService ?? new Elravo.UI.Core.Services.HttpService(getIconAccessTimeout));
                return service.GetIconStream(ipAddress, nodeName);
            }

            public void Dispose()
            {
                // Pending callbacks are dropped without being invoked.
                OnDownloadedQueue.Clear();
            }
        }
    }
}
