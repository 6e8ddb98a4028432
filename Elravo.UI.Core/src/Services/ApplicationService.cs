/*
 * Keeps application-wide UI state in a lazily created singleton: the selected device and its
 * status polling, cached cloud and email server settings, scan-to-app entries, close and
 * navigation guards, and cache cleanup. Initialize, or InitializeApp, which also starts polling,
 * has to run before most members. It resolves the device service, loads both settings and creates
 * the status service that the CurrentDevice setter and the polling methods use. Settings go in and
 * out as copies under semaphores, and a cache is replaced only after a successful save. The nested
 * DeviceMgr stores one serialized context per device UniqueId, capped at 32, with writes
 * serialized by an async lock. CleanupApp stops polling, runs the close hook, then clears the
 * cache directories and requests some of them again.
 */
using Elravo.Common;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.Services.Email;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public class ApplicationService
    {
        private bool _userAgreedToApplicationImprovementProgram;
        /// <summary>
        /// Null until Initialize resolves it; CurrentDevice, SetActionOnCurrentDeviceFileChanged
        /// and InitializeApp dereference it, so they throw NullReferenceException before that.
        /// </summary>
        private ICurrentDeviceService CurrentDeviceService;
        /// <summary>
        /// Cache behind ScanToAppInfoList: null means the next read rebuilds it from disk, so a
        /// caller can force a rebuild by assigning null.
        /// </summary>
        private List<ScanToAppInfo> scanToAppInfoList;
        /// <summary>
        /// Resolved in Initialize, or lazily by the improvement-program setter if that runs first.
        /// </summary>
        private IApplicationAuthenticationService _appAuthenticationService;
        /// <summary>
        /// Both are loaded once in Initialize and replaced only after a successful save; readers
        /// always get copies.
        /// </summary>
        private List<CloudServiceInfo> _cloudServiceInfos;
        private EmailServerInfo _emailServerInfo;
        private FeatureCustomizeSetting featureCustomizeSetting;
        /// <summary>
        /// Created on first read of Instance and kept for the life of the process.
        /// </summary>
        private static ApplicationService instance;
        /// <summary>
        /// True only after StartPollingDeviceStatus got past ShouldGetDeviceStatus;
        /// StopPollingDeviceStatus and TerminatePollingDeviceStatus do nothing while it is false.
        /// </summary>
        private bool _isDeviceStatusPollingRunning = false;

        /// <summary>
        /// Created in Initialize; StartPollingDeviceStatus uses it without a null check, so polling
        /// can only start after Initialize.
        /// </summary>
        private DeviceStatusService _deviceStatusService;

        #region アプリケーションサービスクラスインスタンス共通

        public DeviceMgr DeviceManager { get; set; }

        public string ApplicationRootCacheFolder { get; set; }

        /// <summary>
        /// The list instance doubles as the lock object for CanClose and the two WithThreadSafe
        /// methods, so register and unregister checks through those methods rather than editing the
        /// list directly.
        /// </summary>
        public List<Func<bool>> CanCloseFunctionList { get; set; }

        public List<Func<Pages, bool>> CanNavigateFunctionList { get; set; }

        public List<Func<bool>> CanNavigateBackFunctionList { get; set; }

        /// <summary>
        /// The three hooks start as no-op delegates in the constructor, so invoking them before
        /// anything is assigned does nothing.
        /// </summary>
        public Action OnCloseFunction { get; set; }

        public Action<Pages> OnNavigateFunction { get; set; }

        public Action OnNavigateBackFunction { get; set; }

        public bool IsAlreadyShownTopView { get; set; }

        public bool IsFirstLaunchAfterInstall { get; set; }

        public bool IsNeedToUpdateFirmwareInfo { get; set; }

        public Pages CurrentPage { get; set; }

        /// <summary>「もっと詳しく」を使用するか</summary>
        public bool IsShowBuySuppliesButton { get; set; }

        /// <summary>ウィンドウ無しで表示されているか。</summary>
        public bool IsDisplayedWithoutWindow { get; set; }

        /// <summary>
        /// Setting the same value does nothing. A new value is stored first and then pushed to the
        /// authentication service as an info object that carries only the improvement-program flag.
        /// </summary>
        public bool UserAgreedToApplicationImprovementProgram
        {
            get
            {
                return _userAgreedToApplicationImprovementProgram;
            }
            set
            {
                if (_userAgreedToApplicationImprovementProgram != value)
                {
                    _userAgreedToApplicationImprovementProgram = value;
                    var builder = ApplicationAuthenticationInfo.CreateBuilder();
                    builder.SetImprovementProgramAgreed(value);
                    if (_appAuthenticationService == null)
                    {
                        _appAuthenticationService = RDI.Resolve<IApplicationAuthenticationService>();
                    }
                    // Wait blocks the calling thread until the save completes; a failure surfaces
                    // as an AggregateException, after the field already holds the new value.
                    _appAuthenticationService.SetAuthenticationInfo(builder.Build()).Wait();
                }
            }
        }

        /// <summary>
        /// 選択しているデバイス
        /// </summary>
        /// <value>The selected printer.</value>
        public Elravo.Common.Descriptor.Device.DeviceInfoCapability CurrentDevice
        {
            get
            {
                return CurrentDeviceService.CurrentDevice;
            }
            // Stops the old polling before starting again, so at most one device is polled, and
            // starts it for the device the service reports after the update rather than for value
            // directly.
            set
            {
                CurrentDeviceService.UpdateCurrentDevice(value);
                StopPollingDeviceStatus();
                StartPollingDeviceStatus(CurrentDeviceService.CurrentDevice);
            }
        }

        public void SetActionOnCurrentDeviceFileChanged(Action action)
        {
            CurrentDeviceService.SetActionOnFileChanged(action);
        }

        public List<ScanToAppInfo> ScanToAppInfoList
        {
            get
            {
                // Built on the first read only; later reads return the same list object until the
                // setter replaces it.
                scanToAppInfoList = scanToAppInfoList ?? GetScanToAppInfoList();
                return scanToAppInfoList;
            }
            set
            {
                scanToAppInfoList = value;
            }
        }

        /// <summary>
        /// Returns exactly one entry per scan file type, in the order IScanFileTypeService lists
        /// them: the saved entry for that type if one exists, otherwise a new ScanToAppInfo. If the
        /// directory cannot be enumerated, or any file fails to open or deserialize, every entry is
        /// a fresh default. Example: types [A, B] with a saved file for B only give [new
        /// ScanToAppInfo(A), saved B].
        /// </summary>
        private List<ScanToAppInfo> GetScanToAppInfoList()
        {
            var mvxDataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            var fileTypes = GetFileTypeList();
            var mvxFileService = MvvmCross.Platform.Mvx.Resolve<IFileService>();
            var resultEntries = MvvmCross.Platform.Mvx.Resolve<IFileVisitService>().EnumerateFiles(mvxDataStoreService.GetScanToAppInfoDirectory());
            if (resultEntries.Error != FileSystemError.None)
            {
                return fileTypes.Select(e => new ScanToAppInfo(e)).ToList();
            }

            try
            {
                var savedScanToAppInfoList = resultEntries.Value.Select(e =>
                {
                    using (var stream = mvxFileService.GetFileStream(e.Path, FileOpenMode.Open))
                    {
                        // Result blocks on the asynchronous read. Because ToList forces the whole
                        // projection here, a failure in any one file reaches the catch below and
                        // discards every saved entry.
                        return ScanToAppInfo.DoDeserializeAsync(stream).Result;
                    }
                }).ToList();

                // Drops saved entries whose file type is no longer offered, after mapping through
                // FileTypeManager.ConvertFileType.
                savedScanToAppInfoList = savedScanToAppInfoList.Where(e => fileTypes.Contains(FileTypeManager.ConvertFileType(e.FileType))).ToList();

                return fileTypes.Select(type =>
                {
                    var infoList = savedScanToAppInfoList.Where(info => info.FileType == FileTypeManager.ConvertFileType(type));
                    if (infoList.Count() == 0)
                    {
                        return new ScanToAppInfo(type);
                    }
                    else
                    {
                        // When several saved files share a type, the first in enumeration order
                        // wins.
                        return infoList.FirstOrDefault();
                    }
                }).ToList();
            }
            catch
            {
                return fileTypes.Select(e => new ScanToAppInfo(e)).ToList();
            }
        }

        private List<FileType> GetFileTypeList()
        {
            var service = MvvmCross.Platform.Mvx.Resolve<IScanFileTypeService>();
            return service.GetScanFileTypeList();
        }

        public ISettingStoreService SettingStoreService { get; set; }

        public bool IsFirstLaunch { get; set; } = true;
        #endregion

        /// <summary>
        /// Allows one holder at a time; GetCloudSetting waits on it synchronously and
        /// SaveCloudSetting asynchronously, so a read never copies the list while it is being
        /// replaced.
        /// </summary>
        private SemaphoreSlim _cloudSettingSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Returns a new list of Copy() results, so callers can change it without touching the
        /// cache. Before Initialize the cache is null and the copy throws, with finally still
        /// releasing the semaphore.
        /// </summary>
        public List<CloudServiceInfo> GetCloudSetting()
        {
            _cloudSettingSemaphore.Wait();
            try
            {
                return CopyCloudServiceInfos(_cloudServiceInfos);
            }
            finally
            {
                _cloudSettingSemaphore.Release();
            }
        }

        private SemaphoreSlim _EmailServerSettingSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Returns a Copy of the cached info. Before Initialize the cached value is null and this
        /// throws, with finally still releasing the semaphore.
        /// </summary>
        public EmailServerInfo GetEmailServerInfo()
        {
            _EmailServerSettingSemaphore.Wait();
            try
            {
                return _emailServerInfo.Copy();
            }
            finally
            {
                _EmailServerSettingSemaphore.Release();
            }
        }

        /// <summary>
        /// Persists first and updates the cache with a copy only when the store reports success, so
        /// a failed save leaves the previous settings in memory; the caller's object is not kept.
        /// </summary>
        public async Task<bool> SaveEmailServerInfo(EmailServerInfo emailServerInfo)
        {
            await _cloudSettingSemaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                var ret = await EmailServerSettingService.SaveEmailServerServerSetting(emailServerInfo).ConfigureAwait(false);
                if (ret)
                {
                    _emailServerInfo = emailServerInfo.Copy();
                }
                return ret;
            }
            finally
            {
                _cloudSettingSemaphore.Release();
            }
        }

        /// <summary>
        /// Same order as SaveEmailServerInfo: the store call must return true before the cache is
        /// replaced with element-wise copies of the argument.
        /// </summary>
        public async Task<bool> SaveCloudSetting(List<CloudServiceInfo> cloudServiceInfos)
        {
            await _cloudSettingSemaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                var ret = await CloudSettingService.SaveCloudSetting(cloudServiceInfos).ConfigureAwait(false);
                if (ret)
                {
                    _cloudServiceInfos = CopyCloudServiceInfos(cloudServiceInfos);
                }
                return ret;
            }
            finally
            {
                _cloudSettingSemaphore.Release();
            }
        }

        /// <summary>
        /// Builds a new list of each element's Copy(); an empty list gives an empty list, and a
        /// null list throws.
        /// </summary>
        private static List<CloudServiceInfo> CopyCloudServiceInfos(List<CloudServiceInfo> src)
        {
            var dst = new List<CloudServiceInfo>();
            foreach (var e in src)
            {
                dst.Add(e.Copy());
            }
            return dst;
        }

        public FeatureCustomizeSetting FeatureCustomizeSetting
        {
            get
            {
                // Loaded on first read and cached; if LoadSetting returns null, the next read
                // loads again.
                featureCustomizeSetting = featureCustomizeSetting ?? RDI.Resolve<IFeatureCustomizeSettingService>()
                    .LoadSetting(MvvmCross.Platform.Mvx.Resolve<IDataStoreService>());
                return featureCustomizeSetting;
            }
        }

        /// <summary>
        /// Order matters: CurrentDeviceService is resolved before DeviceMgr is built, because the
        /// DeviceMgr constructor reads Instance.CurrentDevice through it. Cloud and email settings
        /// are loaded by blocking on their tasks, so failures surface here as AggregateException.
        /// Running it again reloads everything and reassigns DeviceManager and the status service
        /// field.
        /// </summary>
        public void Initialize()
        {
            if (true)
            {
                var mvxDataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
                this.SettingStoreService = MvvmCross.Platform.Mvx.Resolve<ISettingStoreService>();
                CurrentDeviceService = MvvmCross.Platform.Mvx.Resolve<ICurrentDeviceService>();
                ApplicationRootCacheFolder = mvxDataStoreService.GetTempDirectory().Path;
                DeviceManager = new DeviceMgr(SettingStoreService);
                _appAuthenticationService = RDI.Resolve<IApplicationAuthenticationService>();
                _cloudServiceInfos = CloudSettingService.LoadCloudSetting().Result;
                _emailServerInfo = EmailServerSettingService.LoadEmailServerSetting().Result;

                var updateInsertNameRuleService = RDI.Resolve<IUpdateInsertNameRuleService>();
                updateInsertNameRuleService.UpdateInsertNameRule();

                var checkHighEndModelService = RDI.Resolve<ICheckHighEndModelService>();
                checkHighEndModelService.CheckHighEndModel();

                // DeviceStatusService作成
                _deviceStatusService = DeviceStatusService.GetInstance(0);
            }
        }

        public void InitializeApp()
        {
            // Initialize must run first, because it creates the status service and resolves the
            // device service that the next call reads. Polling starts only if
            // ShouldGetDeviceStatus allows it, so a windowless launch never polls.
            Initialize();
            StartPollingDeviceStatus(CurrentDeviceService.CurrentDevice);
        }

        public static ApplicationService Instance
        {
            get
            {
                // Lazily created on first read; reading Instance does not call Initialize, which
                // callers run separately.
                instance = instance ?? new ApplicationService();
                return instance;
            }
        }

        private ApplicationService()
        {
            // Empty guard lists make CanClose, CanNavigate and CanNavigateBack return true until
            // something registers a check.
            CanCloseFunctionList = new List<Func<bool>>();
            CanNavigateFunctionList = new List<Func<Pages, bool>>();
            CanNavigateBackFunctionList = new List<Func<bool>>();

            OnCloseFunction = () => { };
            OnNavigateFunction = (nextPage) => { };
            OnNavigateBackFunction = () => { };
            ApplicationRootCacheFolder = "";
        }

        public void CleanupApp()
        {
            // Polling is terminated and the status service disposed before the close hook runs and
            // the caches are deleted; this happens only if polling had been started.
            TerminatePollingDeviceStatus();
            OnCloseFunction.Invoke();
            DeleteCache();
        }

        /// <summary>
        /// Deletes the preview, print, scan and attach-to-email caches, the three scan-to
        /// destination directories, the scan-to-cloud and scan-to-SharePoint caches and the macro
        /// help file. It then asks for the attach-to-email, scan-to-cloud and destination
        /// directories again. Those requests come after every deletion, so nothing here deletes
        /// them afterwards.
        /// </summary>
        private void DeleteCache()
        {
            DeleteDocumentPreviewCache();
            DeletePrintPreviewCache();
            DeleteScanCache();
            DeleteAttachToEmailCache();

            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory dleteScanToSharePointDir = DataStoreServiceUtil.GetScanToSharePointOnlineDirectory(ds);
            IDirectory dleteScanToFtpDir = DataStoreServiceUtil.GetScanToFTPServerDirectory(ds);
            IDirectory dleteScanToEmailDir = DataStoreServiceUtil.GetScanToEmailDirectory(ds);
            ds.DeleteSandboxDirectory(dleteScanToSharePointDir);
            ds.DeleteSandboxDirectory(dleteScanToFtpDir);
            ds.DeleteSandboxDirectory(dleteScanToEmailDir);

            DeleteScanToCloudCache();
            DeleteScanToSharePointCache();

            DeleteMacroHelp();

            CreateAttachToEmailCacheDirectory();
            CreateScanToCloudCacheDirectory();

            // 外部公開に必要なディレクトリを作成
            DataStoreServiceUtil.GetScanToSharePointOnlineDirectory(ds);
            DataStoreServiceUtil.GetScanToFTPServerDirectory(ds);
            DataStoreServiceUtil.GetScanToEmailDirectory(ds);
        }

        /// <summary>
        /// Unlike CleanupApp, this only clears the help request cache; polling, the close hook and
        /// the other caches are left alone.
        /// </summary>
        public void CleanupMonitorApp()
        {
            DeleteMonitorCache();
        }

        private void DeleteMonitorCache()
        {
            DeleteRequestHelpCache();
        }

        private void CreateAttachToEmailCacheDirectory()
        {
            var dataStore = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            var attachDirectory = DataStoreServiceUtil.GetAttachToEmailDirectory(dataStore);
        }

        private void CreateScanToCloudCacheDirectory()
        {
            var dataStore = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            var scanToCloudDirectory = DataStoreServiceUtil.GetScanToCloudDirectory(dataStore);
        }

        private void DeleteMacroHelp()
        {
            var fileService = MvvmCross.Platform.Mvx.Resolve<IFileService>();
            var macroHelpService = MvvmCross.Platform.Mvx.Resolve<IMacroHelpService>();
            // Deletes the single file whose path IMacroHelpService reports, not a directory.
            fileService.Delete(macroHelpService.GetMacroHelpFilePath());
        }

        /// <summary>
        /// Public so callers can clear the document preview cache on its own, outside CleanupApp.
        /// </summary>
        public void DeleteDocumentPreviewCache()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory directory = DataStoreServiceUtil.GetDocumentPreviewDirectory(ds);
            ds.DeleteSandboxDirectory(directory);
        }

        private void DeletePrintPreviewCache()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory directory = DataStoreServiceUtil.GetPrintDirectory(ds);
            ds.DeleteSandboxDirectory(directory);
        }

        private void DeleteScanCache()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory directory = DataStoreServiceUtil.GetScanDirectory(ds);
            ds.DeleteSandboxDirectory(directory);
        }

        private void DeleteScanToAppCache()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory directory = DataStoreServiceUtil.GetScanToAppDirectory(ds);
            ds.DeleteSandboxDirectory(directory);
        }

        private void DeleteScanToCloudCache()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory directory = DataStoreServiceUtil.GetScanToCloudDirectory(ds);
            ds.DeleteSandboxDirectory(directory);
        }

        private void DeleteScanToSharePointCache()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory directory = DataStoreServiceUtil.GetScanToSharePointDirectory(ds);
            ds.DeleteSandboxDirectory(directory);
        }

        private void DeleteAttachToEmailCache()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory directory = DataStoreServiceUtil.GetAttachToEmailDirectory(ds);
            ds.DeleteSandboxDirectory(directory);
        }

        private void DeleteDeviceIconCache()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory directory = DataStoreServiceUtil.GetIconDirectory(ds);
            ds.DeleteSandboxDirectory(directory);
        }
        public static readonly string NuanceLicenceFileName = "Nuance OmniPage Capture SDK_20.0_Mac.lcxz";
        public static readonly string NuanceLicenceKey = "YOUR_NUANCE_LICENCE_KEY";
        public static readonly string CompanyName = "Contoso";
        public static readonly string ApplicationName = "Contoso Print Center";

        #region ヘルプデータの保存先取得用
        /// <summary>
        /// ヘルプデータ保存用のディレクトリを削除する
        /// </summary>
        private void DeleteRequestHelpCache()
        {
            var ds = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
            IDirectory directory = DataStoreServiceUtil.GetRequestHelpDirectory(ds);
            ds.DeleteSandboxDirectory(directory);
        }
        #endregion

        /// <summary>
        /// Runs every registered check under the list lock and returns false at the first one that
        /// refuses, so later checks are not called; with none registered, it returns true. Register
        /// and unregister calls from other threads wait until the loop ends. A check must not
        /// register or unregister checks itself, since that changes the list during the loop.
        /// </summary>
        public bool CanClose()
        {
            LogOutput.LogWriteAsync(LogOutput.Event.ConsoleOnly, $"In CanClose", LogOutput.TypeMethodTrace);

            lock (CanCloseFunctionList)
            {
                foreach (var func in CanCloseFunctionList)
                {
                    if (!func.Invoke())
                    {
                        LogOutput.LogWriteAsync(LogOutput.Event.ConsoleOnly, $"In CanClose - return false", LogOutput.TypeMethodTrace);

                        return false;
                    }
                }
            }
            LogOutput.LogWriteAsync(LogOutput.Event.ConsoleOnly, $"In CanClose - return true", LogOutput.TypeMethodTrace);
            return true;
        }

        /// <summary>
        /// Same short-circuit rule as CanClose, passing the destination to each check, but without
        /// taking the list lock. Example: checks [f1, f2, f3] where f2 refuses the destination give
        /// false, and f3 is never called.
        /// </summary>
        public bool CanNavigate(Pages destination)
        {
            foreach (var func in CanNavigateFunctionList)
            {
                if (!func.Invoke(destination))
                {
                    return false;
                }
            }
            return true;
        }

        public bool CanNavigateBack()
        {
            foreach (var func in CanNavigateBackFunctionList)
            {
                if (!func.Invoke())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only runs the hook; it does not consult CanNavigate, so callers check that first.
        /// </summary>
        public void OnNavigate(Pages nextPage)
        {
            OnNavigateFunction.Invoke(nextPage);
        }

        public void OnNavigateBack()
        {
            OnNavigateBackFunction.Invoke();
        }

        public void AddCanCloseFunctionListWithThreadSafe(Func<bool> func)
        {
            lock (CanCloseFunctionList)
            {
                CanCloseFunctionList.Add(func);
            }
        }

        /// <summary>
        /// Remove matches by delegate equality and drops only the first match, so pass the same
        /// delegate that was added; an unknown delegate is ignored.
        /// </summary>
        public void RemoveCanCloseFunctionListWithThreadSafe(Func<bool> func)
        {
            lock (CanCloseFunctionList)
            {
                CanCloseFunctionList.Remove(func);
            }
        }

        /// <summary>
        /// Null until Initialize has run.
        /// </summary>
        public DeviceStatusService DeviceStatusService
        {
            get
            {
                return _deviceStatusService;
            }
        }

        /// <summary>
        /// Keeps a history of device contexts on disk, one serialized file per UniqueId in the
        /// device-manager directory, capped at MaxManagedDeviceCount. Nothing is cached between
        /// calls: each read of DeviceHistoryList reloads every file. Saving, deleting and trimming
        /// run under one async lock so their load-then-write steps do not interleave; reads do not
        /// take it.
        /// </summary>
        public class DeviceMgr
        {
            /// <summary>
            /// デバイスを管理できる最大数
            /// </summary>
            public const int MaxManagedDeviceCount = 32;

            /// <summary>
            /// Shared by SaveDeviceContextAsync, DeleteDeviceContextAsync and
            /// TrimManagedDevicesAsync. It is not re-entrant, so none of them may call another
            /// while holding it.
            /// </summary>
            private AsyncLock _lockObj = new AsyncLock();

            private List<DeviceContext> deviceHistoryList;

            private IFileService fileService;

            public DeviceContext CurrentDevice { get; private set; }

            /// <summary>
            /// Re-reads and deserializes every file in the device-manager directory on each access;
            /// the field keeps only the latest snapshot.
            /// </summary>
            public List<DeviceContext> DeviceHistoryList
            {
                get
                {
                    deviceHistoryList = LoadDeviceContextHistory();
                    return deviceHistoryList;
                }
                private set
                {
                    deviceHistoryList = value;
                }
            }

            /// <summary>
            /// //!note ApplicationService 以外からの呼び出しを意図していません。
            /// Obsolete 属性を代用していますが削除予定はありません。
            /// </summary>
            /// <param name="settingStoreService">Setting store service.</param>
            [Obsolete("ApplicationService 以外からの呼び出しを意図していません。Obsolete 属性を代用していますが削除予定はありません。")]
            public DeviceMgr(ISettingStoreService settingStoreService)
            {
                fileService = MvvmCross.Platform.Mvx.Resolve<IFileService>();

                // Reads the application singleton's current device, which is why Initialize builds
                // this only after resolving the device service. With a device selected, its
                // context comes from history or is created fresh; nothing is saved here.
                if (Instance.CurrentDevice != null)
                {
                    CurrentDevice = GetDeviceContext(Instance.CurrentDevice, null);
                }
                else
                {
                    CurrentDevice = null;
                }
            }

            /// <summary>
            /// 選択しているデバイスコンテキストを取得する
            /// </summary>
            /// <param name="deviceInfoCapability">更新対象デバイス UniqueId を含むデバイス情報.</param>
            /// <param name="baseDeviceContext">設定を引き継ぐデバイスコンテキスト.</param>
            public DeviceContext GetDeviceContext(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability, DeviceContext baseDeviceContext = null)
            {
                if (deviceInfoCapability == null)
                {
                    throw new Exception("DeviceInfoCapability must not be null.");
                }

                // A history entry always wins over baseDeviceContext.
                DeviceContext retval = GetDeviceContextFromDeviceHistoryList(deviceInfoCapability);

                // With no history entry, a given base is returned as is, the same object the
                // caller passed; without a base, a new context is built from the capability.
                // Neither path saves anything. Example: an unknown device with base b returns b.
                if (retval == null)
                {
                    if (baseDeviceContext == null)
                    {
                        retval = DeviceContext.CreateDeviceContext(deviceInfoCapability);
                    }
                    else
                    {
                        return baseDeviceContext;
                    }
                }
                return retval;
            }

            /// <summary>
            /// 選択しているデバイスをデバイスコンテキスト履歴宛に保存をする
            /// </summary>
            /// <param name="deviceContext">Device context.</param>
            public async Task SetCurrentDeviceContext(DeviceContext deviceContext)
            {
                // CurrentDevice changes before the save, so it keeps the new value even if saving
                // throws.
                CurrentDevice = deviceContext;
                await SaveDeviceContextAsync(CurrentDevice).ConfigureAwait(false);
            }

            /// <summary>
            /// 選択している機器のディバイスコンテキストを更新する
            /// </summary>
            public async Task UpdateDeviceContextAsync(DeviceContext deviceContext)
            {
                // CurrentDevice is replaced only when the capability equals the current device's;
                // any other context is still saved, without changing the selection. A null
                // deviceContext throws.
                if (CurrentDevice != null && CurrentDevice.DeviceInfoCapability.Equals(deviceContext.DeviceInfoCapability))
                {
                    CurrentDevice = deviceContext;
                }
                await SaveDeviceContextAsync(deviceContext).ConfigureAwait(false);
            }

            /// <summary>
            /// デバイスコンテキストを保存する
            /// </summary>
            /// <param name="deviceContext">Device context.</param>
            public async Task SaveDeviceContextAsync(DeviceContext deviceContext)
            {
                IDataStoreService mvxDataStoreService;
                // The whole load, prune and write sequence runs under the lock, so two saves
                // cannot both decide on the cap from the same history.
                using (await _lockObj.LockAsync().ConfigureAwait(false))
                {
                    mvxDataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
                    string deviceMgrsAppSettingFolder = mvxDataStoreService.GetDeviceMgrDirectory().Path;

                    // 保存上限数を超えていないかを履歴から算出する
                    var deviceContextHistoryList = LoadDeviceContextHistory();

                    // For IPv4 network devices, the UniqueId is split on '_', and every history
                    // entry whose UniqueId contains any non-empty part is deleted. That includes
                    // this device's own file, which is rewritten below. Empty parts are skipped
                    // because every string contains the empty string. Example: saving "AA_BB"
                    // removes "AA_CC" and "X_BB" but keeps "CC".
                    if (deviceContext.DeviceInfoCapability.ConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.IPV4_NETWORK)
                    {
                        string[] macAddresses = deviceContext.DeviceInfoCapability.UniqueId.Split(new char[] { '_' });
                        var exceptions = deviceContextHistoryList.Where(d => macAddresses.Any(macAddress => !string.IsNullOrEmpty(macAddress) && d.DeviceInfoCapability.UniqueId.Contains(macAddress))).ToList();
                        foreach (var except in exceptions)
                        {
                            fileService.Delete(Path.Combine(deviceMgrsAppSettingFolder, except.DeviceInfoCapability.UniqueId));
                            deviceContextHistoryList.Remove(except);
                        }
                    }

                    // Only a UniqueId not yet in history can push the count over the cap; then the
                    // entry with the oldest SelectedDate, ties broken by UniqueId, is deleted.
                    // Just one file goes: a history of 32 is still 32 after the write, while one
                    // already at 34 stays above the cap until TrimManagedDevicesAsync runs.
                    if (!deviceContextHistoryList.Any(d => d.DeviceInfoCapability.UniqueId == deviceContext.DeviceInfoCapability.UniqueId)
                            && deviceContextHistoryList.Count >= MaxManagedDeviceCount)
                    {
                        var target = deviceContextHistoryList.OrderBy(d => d.SelectedDate).ThenBy(d => d.DeviceInfoCapability.UniqueId).First();
                        fileService.Delete(Path.Combine(deviceMgrsAppSettingFolder, target.DeviceInfoCapability.UniqueId));
                    }


                    // Each device's file is named by its UniqueId alone, so saving the same device
                    // again targets the same file.
                    var savePath = Path.Combine(deviceMgrsAppSettingFolder, deviceContext.DeviceInfoCapability.UniqueId);
                    //ApplizationVersion更新
                    deviceContext.UpdateAppVersion();

                    // Serialization happens inside the lock, so no trim or delete touches the file
                    // while it is being written.
                    using (var stream = fileService.GetFileStream(savePath, FileOpenMode.Create))
                    {
                        await deviceContext.DoSerializeAsync(stream).ConfigureAwait(false);
                    }
                }
            }

            /// <summary>
            /// デバイスコンテキストを削除する
            /// </summary>
            /// <param name="deviceContext">Device context.</param>
            public async Task DeleteDeviceContextAsync(DeviceContext deviceContext)
            {
                var mvxDataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
                var deviceMgrsAppSettingFolder = mvxDataStoreService.GetDeviceMgrDirectory().Path;

                // Only the file is removed; CurrentDevice is left as it is, even when it is the
                // deleted device.
                using (await _lockObj.LockAsync().ConfigureAwait(false))
                {
                    fileService.Delete(Path.Combine(deviceMgrsAppSettingFolder, deviceContext.DeviceInfoCapability.UniqueId));
                }
            }

            /// <summary>
            /// Deletes the oldest entries, by SelectedDate then UniqueId, until at most
            /// MaxManagedDeviceCount remain. Example: 35 saved contexts lose the three oldest.
            /// </summary>
            public async Task TrimManagedDevicesAsync()
            {
                var mvxDataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
                string deviceMgrsAppSettingFolder = mvxDataStoreService.GetDeviceMgrDirectory().Path;

                using (await _lockObj.LockAsync().ConfigureAwait(false))
                {
                    // 保存上限数を超えていないかを履歴から算出する
                    var deviceContextHistoryList = LoadDeviceContextHistory();

                    while (deviceContextHistoryList.Count > MaxManagedDeviceCount)
                    {
                        var target = deviceContextHistoryList.OrderBy(d => d.SelectedDate).ThenBy(d => d.DeviceInfoCapability.UniqueId).First();
                        fileService.Delete(Path.Combine(deviceMgrsAppSettingFolder, target.DeviceInfoCapability.UniqueId));
                        deviceContextHistoryList.Remove(target);
                    }
                }
            }

            /// <summary>
            /// 選択しているデバイスコンテキストを履歴より取得する
            /// </summary>
            /// <param name="deviceInfoCapability">デバイス情報.</param>
            private DeviceContext GetDeviceContextFromDeviceHistoryList(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability)
            {
                // Scans a freshly loaded history and returns the first entry that equals the
                // capability, or null if none does.
                DeviceContext retval = null;

                foreach (var deviceContext in DeviceHistoryList)
                {
                    if (deviceContext.Equals(deviceInfoCapability))
                    {
                        retval = deviceContext;
                        break;
                    }
                }

                return retval;
            }

            /// <summary>
            /// デバイスコンテキストの履歴を
            /// </summary>
            /// <returns>The device context history.</returns>
            private List<DeviceContext> LoadDeviceContextHistory()
            {
                // Returns an empty list when the directory cannot be enumerated. A file that fails
                // to deserialize is skipped, but a failure to open a file is outside the try and
                // propagates.
                var fileVisitService = MvvmCross.Platform.Mvx.Resolve<IFileVisitService>();
                var dataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
                var deviceContexts = new List<DeviceContext>();
                var deviceMgrsAppSettingFolder = dataStoreService.GetDeviceMgrDirectory();
                var result = fileVisitService.EnumerateFiles(deviceMgrsAppSettingFolder);
                if (result.Error == FileSystemError.None)
                {
                    foreach (var entry in result.Value)
                    {
                        using (var stream = fileService.GetFileStream(entry.Path, FileOpenMode.Open))
                        {
                            try
                            {
                                deviceContexts.Add(DeviceContext.Deserialize(stream));
                            }
                            catch (Exception)
                            {
                                continue;
                            }

                        }
                    }
                }
                return deviceContexts;
            }

            /// <summary>
            /// ExistDevMgrDataInfo
            /// </summary>
            public class ExistDevMgrDataInfo
            {
                /// <summary>
                /// 指定のシリアルナンバーを持ったデバイスがデバイス履歴にあるか（他インターフェースも含む）
                /// </summary>
                public bool ExistDevMgrDataViaNetOrUsb = false;
                /// <summary>
                /// 指定のシリアルナンバーを持ったデバイスがデバイス履歴(NET)にあるか
                /// </summary>
                public bool ExistDevMgrDataViaNet = false;
            };

            /// <summary>
            /// 指定のシリアルナンバーを持ったデバイスがデバイス履歴にあるか
            /// </summary>
            /// <param name="deviceInfoCapability"></param>
            /// <returns></returns>
            public ExistDevMgrDataInfo ExistDevMgrDataBySerialNumber(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability)
            {
                // Throws for a null capability and for one without a serial number. Each history
                // entry with the same serial sets ViaNetOrUsb, and the scan stops at the first
                // match connected over IPv4, which also sets ViaNet. Example: matches over USB
                // only give (true, false); any network match gives (true, true).
                ExistDevMgrDataInfo retval = new ExistDevMgrDataInfo();

                if (deviceInfoCapability == null)
                {
                    throw new Exception("DeviceInfoCapability must not be null.");
                }
                if (deviceInfoCapability.HasSerialNumber && !string.IsNullOrEmpty(deviceInfoCapability.SerialNumber))
                {
                    foreach (var deviceContext in DeviceHistoryList)
                    {
                        if (deviceContext.DeviceInfoCapability.HasSerialNumber && !string.IsNullOrEmpty(deviceContext.DeviceInfoCapability.SerialNumber) &&
                            deviceContext.DeviceInfoCapability.SerialNumber.Equals(deviceInfoCapability.SerialNumber))
                        {
                            retval.ExistDevMgrDataViaNetOrUsb = true;
                            if (deviceContext.DeviceInfoCapability.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.IPV4_NETWORK)
                            {
                                retval.ExistDevMgrDataViaNet = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    throw new Exception("DeviceInfoCapability.SerialNumber must not be null or empty.");
                }
                return retval;
            }

            /// <summary>
            /// 非同期ロックの使用可能なインスタンスを生成する
            /// </summary>
            private sealed class AsyncLock
            {
                /// <summary>
                /// One completed task wrapping a single Releaser, created once and handed out for
                /// every acquisition, so taking a free lock allocates nothing.
                /// </summary>
                private readonly Task<IDisposable> _rel;

                /// <summary>
                /// Capacity one, so there is at most one holder. Disposing a releaser more than
                /// once releases beyond that count and throws SemaphoreFullException, so each
                /// acquisition is disposed exactly once.
                /// </summary>
                private readonly SemaphoreSlim _sem = new SemaphoreSlim(1, 1);

                public AsyncLock()
                {
                    this._rel = Task.FromResult((IDisposable)new Releaser(this));
                }

                public Task<IDisposable> LockAsync()
                {
                    var tcs = _sem.WaitAsync();

                    // When WaitAsync completes at once, the cached task is returned. Otherwise, a
                    // continuation hands out the same releaser once the semaphore is granted,
                    // running synchronously on the default scheduler.
                    return tcs.IsCompleted
                        ? _rel
                        : tcs.ContinueWith((t, state) => (IDisposable)state,
                            _rel.Result, CancellationToken.None,
                            TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                }

                private sealed class Releaser : IDisposable
                {
                    private readonly AsyncLock _toRelease;

                    internal Releaser(AsyncLock toRelease)
                    {
                        this._toRelease = toRelease;
                    }

                    /// <summary>
                    /// Releases the semaphore; the using blocks around LockAsync call this when
                    /// they end.
                    /// </summary>
                    public void Dispose()
                    {
                        this._toRelease._sem.Release();
                    }
                }
            }
        }

        #region デバイス状態を取得用
        /// <summary>
        /// デバイス情報で初期化し、ポーリング開始
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        private void StartPollingDeviceStatus(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfo)
        {
            // Nothing happens when ShouldGetDeviceStatus refuses, and the running flag stays
            // false. Otherwise the device is assigned before polling is requested, and the flag is
            // set afterwards so Stop and Terminate know to act.
            if (this.ShouldGetDeviceStatus(deviceInfo))
            {
                _deviceStatusService.DeviceInfo = deviceInfo;
                _deviceStatusService.PollingDeviceStatusIfNeeded();
                _isDeviceStatusPollingRunning = true;
            }
        }

        /// <summary>
        /// ポーリング完了、ポーリング周期中なら周期リセット
        /// </summary>
        private void StopPollingDeviceStatus()
        {
            // Clears the update callback and cancels polling, keeping the status service for the
            // next StartPollingDeviceStatus; the CurrentDevice setter calls this before
            // restarting.
            if (_isDeviceStatusPollingRunning)
            {
                _deviceStatusService.DeviceUpdatedAction = null;
                _deviceStatusService.CancelPollingDeviceStatus();
                _isDeviceStatusPollingRunning = false;
            }
        }

        /// <summary>
        /// ポーリング完了、ポーリング完了時のコールバック破棄
        /// </summary>
        private void TerminatePollingDeviceStatus()
        {
            // Also terminates and disposes the status service. CleanupApp calls this, and
            // afterwards the field still refers to the disposed instance.
            if (_isDeviceStatusPollingRunning)
            {
                _deviceStatusService.DeviceUpdatedAction = null;
                _deviceStatusService.Terminate();
                _deviceStatusService.Dispose();
                _isDeviceStatusPollingRunning = false;
            }
        }

        /// <summary>
        /// ディバイスステータスを取得すべきか
        /// </summary>
        /// <returns><c>true</c>, if device status was obtained, <c>false</c> otherwise.</returns>
        /// <param name="deviceInfo">Device info.</param>
        public bool ShouldGetDeviceStatus(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfo)
        {
            //本機能はウィンドウありアプリのみで動く
            if (IsDisplayedWithoutWindow)
            {
                // A windowless app never polls, whatever the device; otherwise the decision is
                // left to ShouldGetStatus.
                return false;
            }
            return DeviceStatusService.ShouldGetStatus(deviceInfo);
        }
        #endregion
    }
}
