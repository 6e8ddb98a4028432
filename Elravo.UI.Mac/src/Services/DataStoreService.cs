/*
 * Builds the app's per-user folder paths from the home directory reported by Foundation's
 * NSHomeDirectory, and hands them out as IDirectory objects. The path properties chain:
 * ContainerDirectory, then the Application Support or Caches root, then the named subfolder. Every
 * public Get...Directory call goes through the private GetDirectory, which can create a missing
 * folder. Deletion through DeleteSandboxDirectory is limited by a text-prefix check against the
 * app data, temp and cache roots. File reads and writes turn exceptions into return values instead
 * of throwing.
 */
using Foundation;
using MobileCoreServices;
using ObjCRuntime;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Resolves the app's per-user folders under the home directory's Library: app data under
    /// Application Support/&lt;bundle id&gt;, and temp and cache under Library/Caches/DRAVONOR.iPS.
    /// </summary>
    public class DataStoreService : IDataStoreService
    {
        #region Private Field
        /// <summary>
        /// Each field is one path segment, joined onto a parent with Path.Combine. Changing a value
        /// renames that folder on disk, so data already stored under the old name is no longer
        /// found.
        /// </summary>
        private static readonly string vendorName = "DRAVONOR";
        private static readonly string libraryName = "Library";
        private static readonly string applicationSupportName = "Application Support";
        private static readonly string cachesName = "Caches";
        private static readonly string appName = "iPS";
        private static readonly string tempName = "Temp";
        private static readonly string cacheName = "Cache";
        private static readonly string workflowName = "WFL";
        private static readonly string importWorkflowName = "Import";
        private static readonly string buttonRegistrationName = "ButtonRegistration";
        private static readonly string deviceMgrName = "DevMgr";
        private static readonly string deviceName = "Dev";
        private static readonly string scanToAppInfoName = "ScanToAppInfo";
        private static readonly string jalveVikName = "JalveVik";
        private static readonly string scanToCloudName = "S2C";
        #endregion

        #region Private Property
        /// <summary>
        /// Nothing is cached: the home directory and bundle identifier are looked up on every read.
        /// For example, home /Users/u with bundle id a.b gives /Users/u/Library/Application
        /// Support/a.b.
        /// </summary>
        internal static string UserApplicationDataPath
        {
            get
            {
                var dataStorePath = GetUserApplicationDataRootPath();
                // The bundle identifier names the app's own folder, so builds with different
                // identifiers keep separate data.
                var applicationIdentifier = NSBundle.MainBundle.BundleIdentifier;
                return Path.Combine(dataStorePath, applicationIdentifier);
            }
        }

        private string WorkflowDataPath
        {
            get
            {
                return Path.Combine(UserApplicationDataPath, DataStoreService.workflowName);
            }
        }

        private string ImportWorkflowDataPath
        {
            get
            {
                return Path.Combine(WorkflowDataPath, DataStoreService.importWorkflowName);
            }
        }

        /// <summary>
        /// This goes through GetDeviceMgrDirectory(), so reading the path already creates the
        /// DevMgr folder. Button registration data therefore lives in DevMgr/ButtonRegistration.
        /// </summary>
        private string ButtonRegistrationPath
        {
            get
            {
                return Path.Combine(GetDeviceMgrDirectory().Path, DataStoreService.buttonRegistrationName);
            }
        }

        private string DeviceMgrPath
        {
            get
            {
                return Path.Combine(UserApplicationDataPath, DataStoreService.deviceMgrName);
            }
        }

        private string ScanToAppInfoPath
        {
            get
            {
                return Path.Combine(UserApplicationDataPath, DataStoreService.scanToAppInfoName);
            }
        }

        private string DevicePath
        {
            get
            {
                return Path.Combine(UserApplicationDataPath, DataStoreService.deviceName);
            }
        }

        /// <summary>
        /// This folder sits under the temp tree, not under app data. It still falls inside a root
        /// that IsSandboxDirectory accepts.
        /// </summary>
        private string JalveVikPath
        {
            get
            {
                return Path.Combine(UserTempDataPath, DataStoreService.jalveVikName);
            }
        }

        /// <summary>
        /// This is the app data root itself, with no subfolder. Deleting this directory through
        /// DeleteSandboxDirectory therefore removes the whole app data tree.
        /// </summary>
        private string ScanToCloudSettingPath
        {
            get
            {
                return UserApplicationDataPath;
            }
        }

        /// <summary>
        /// Temp and Cache are sibling folders inside the same vendor-and-app folder that
        /// GetUserTempAppPath builds under Library/Caches.
        /// </summary>
        private string UserTempDataPath
        {
            get
            {
                return Path.Combine(GetUserTempAppPath(), DataStoreService.tempName);
            }
        }

        private string UserCacheDataPath
        {
            get
            {
                return Path.Combine(GetUserTempAppPath(), DataStoreService.cacheName);
            }
        }
        #endregion

        /// <summary>
        /// Foundation's NSHomeDirectory returns a native NSString pointer, which ContainerDirectory
        /// converts to a managed string. In a sandboxed macOS app this is the app's container, not
        /// the user's real home folder.
        /// </summary>
        [DllImport("/System/Library/Frameworks/Foundation.framework/Foundation")]
        public static extern IntPtr NSHomeDirectory();

        #region Private Method
        /// <summary>
        /// The app data root is &lt;home&gt;/Library/Application Support; the bundle identifier is
        /// appended by UserApplicationDataPath.
        /// </summary>
        private static string GetUserApplicationDataRootPath()
        {
            return Path.Combine(ContainerDirectory,
                                DataStoreService.libraryName,
                                DataStoreService.applicationSupportName);
        }

        private string GetUserTempAppPath()
        {
            var tempRootPath = GetUserTempRootPath();
            // The dot joins vendor and app into one folder name, for example
            // ".../Library/Caches/DRAVONOR.iPS", rather than adding a path separator.
            return Path.Combine(tempRootPath, DataStoreService.vendorName) + "." + DataStoreService.appName;
        }

        /// <summary>
        /// The cache root is &lt;home&gt;/Library/Caches.
        /// </summary>
        private string GetUserTempRootPath()
        {
            return Path.Combine(ContainerDirectory, DataStoreService.libraryName, DataStoreService.cachesName);
        }
        #endregion

        public static string ContainerDirectory
        {
            get
            {
                // Runtime.GetNSObject wraps the native pointer in a managed object, and the cast
                // to NSString lets ToString yield the path text.
                var userHomeDirEntryPointer = (NSString)Runtime.GetNSObject(NSHomeDirectory());
                return userHomeDirEntryPointer.ToString();
            }
        }

        /// <summary>
        /// Each getter below builds its path and passes createIfNotExists as true, so none of them
        /// returns null for a missing folder. If DirectoryInfo.Create fails, its exception reaches
        /// the caller.
        /// </summary>
        public IDirectory GetUserApplicationDataDirectory()
        {
            var path = UserApplicationDataPath;
            return GetDirectory(path, true);
        }

        public IDirectory GetWorkflowDataDirectory()
        {
            return GetDirectory(WorkflowDataPath, true);
        }

        public IDirectory GetImportWorkflowDataDirectory()
        {
            return GetDirectory(ImportWorkflowDataPath, true);
        }

        public IDirectory GetButtonRegistrationDataDirectory()
        {
            return GetDirectory(ButtonRegistrationPath, createIfNotExists: true);
        }

        public IDirectory GetDeviceMgrDirectory()
        {
            return GetDirectory(DeviceMgrPath, createIfNotExists: true);
        }

        public IDirectory GetScanToAppInfoDirectory()
        {
            return GetDirectory(ScanToAppInfoPath, createIfNotExists: true);
        }

        public IDirectory GetDeviceDirectory()
        {
            return GetDirectory(DevicePath, createIfNotExists: true);
        }

        public IDirectory GetJalveVikDirectory()
        {
            return GetDirectory(JalveVikPath, createIfNotExists: true);

        }

        public IDirectory GetScanToCloudSettingDirectory()
        {
            return GetDirectory(ScanToCloudSettingPath, createIfNotExists: true);

        }

        public IDirectory GetTempDirectory()
        {
            var path = UserTempDataPath;
            return GetDirectory(path, true);
        }

        public IDirectory GetCacheDirectory()
        {
            var path = UserCacheDataPath;
            return GetDirectory(path, true);
        }

        /// <summary>
        /// This overload joins a child name onto an existing directory. It passes the caller's flag
        /// through, so it is the only public route that can get null back for a missing folder.
        /// </summary>
        public IDirectory GetDirectory(IDirectory parent, string directoryName, bool createIfNotExists)
        {
            var path = Path.Combine(parent.Path, directoryName);
            return GetDirectory(path, createIfNotExists);
        }

        /// <summary>
        /// The delete is recursive and removes all contents. A folder that is already gone counts
        /// as success, and any other exception, such as denied access, gives false.
        /// </summary>
        public bool DeleteDirectory(IDirectory directory)
        {
            try
            {
                Directory.Delete(directory.Path, true);
                return true;
            }
            catch (DirectoryNotFoundException)
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Any directory outside the app's three roots is refused with false before anything on
        /// disk is touched.
        /// </summary>
        public bool DeleteSandboxDirectory(IDirectory directory)
        {
            if (!IsSandboxDirectory(directory))
            {
                return false;
            }

            return DeleteDirectory(directory);
        }

        /// <summary>
        /// The test is on the text of the path, matched against roots that are recomputed on every
        /// call. Example: .../Library/Caches/&lt;vendor&gt;.&lt;app&gt;/Temp/x passes. The shared
        /// .../Library/Caches/&lt;vendor&gt;.&lt;app&gt; folder itself does not, since it starts
        /// with neither the Temp nor the Cache path.
        /// </summary>
        private bool IsSandboxDirectory(IDirectory directory)
        {
            var path = directory.Path;

            if (path.StartsWith(UserApplicationDataPath) ||
                path.StartsWith(UserTempDataPath) ||
                path.StartsWith(UserCacheDataPath))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A missing folder yields null when creation isn't requested. Otherwise
        /// DirectoryInfo.Create makes it, together with any missing parent folders, and the result
        /// is wrapped in DirectoryImpl.
        /// </summary>
        private IDirectory GetDirectory(string path, bool createIfNotExists)
        {
            var directoryInfo = new DirectoryInfo(path);
            if (!directoryInfo.Exists)
            {
                if (!createIfNotExists)
                {
                    return null;
                }
                directoryInfo.Create();
            }

            return new DirectoryImpl(directoryInfo);
        }

        /// <summary>
        /// The whole array is written, replacing any existing file. Each exception type maps to its
        /// own FileSystemError with the value false. The specific types
        /// (DirectoryNotFoundException, PathTooLongException, ArgumentNullException) are caught
        /// before their base types IOException and ArgumentException, so they keep their own codes.
        /// </summary>
        public FileSystemResult<bool> WriteToFile(IDirectory directory, string filename, byte[] bytes)
        {
            try
            {
                var path = Path.Combine(directory.Path, filename);
                File.WriteAllBytes(path, bytes);

                return new FileSystemResult<bool>(true, FileSystemError.NoError);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.DirectoryNotFoundException);
            }
            catch (PathTooLongException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.PathTooLongException);
            }
            catch (NotSupportedException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.NotSupportedException);
            }
            catch (UnauthorizedAccessException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.AccessUnauthorized);
            }
            catch (ArgumentNullException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.ArgumentNullException);
            }
            catch (ArgumentException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.ArgumentException);
            }
            catch (IOException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.IOException);
            }
            catch (Exception)
            {
                return new FileSystemResult<bool>(false, FileSystemError.OtherError);
            }
        }

        /// <summary>
        /// Every failure, including a missing file, gives null, so a caller can't tell a missing
        /// file from an unreadable one.
        /// </summary>
        public byte[] ReadFromFile(IDirectory directory, string filename)
        {
            try
            {
                var path = Path.Combine(directory.Path, filename);
                return File.ReadAllBytes(path);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// File.Create creates or truncates the target, then the source is copied from its current
        /// position to its end. The source stream is not disposed here. ArgumentException has no
        /// catch of its own in this overload, so it is reported as OtherError. If the copy fails
        /// part way, the partly written file stays on disk.
        /// </summary>
        public async Task<FileSystemResult<bool>> WriteToFile(IDirectory directory, string filename, Stream stream)
        {
            try
            {
                var path = Path.Combine(directory.Path, filename);

                using (var fs = File.Create(path))
                {
                    await stream.CopyToAsync(fs);
                }

                return new FileSystemResult<bool>(true, FileSystemError.NoError);
            }
            catch (DirectoryNotFoundException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.DirectoryNotFoundException);
            }
            catch (PathTooLongException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.PathTooLongException);
            }
            catch (NotSupportedException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.NotSupportedException);
            }
            catch (UnauthorizedAccessException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.AccessUnauthorized);
            }
            catch (IOException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.IOException);
            }
            catch (Exception)
            {
                return new FileSystemResult<bool>(false, FileSystemError.OtherError);
            }
        }

        // The core's newer folders (IDataStoreService): print files under the temp tree like the scan folders,
        // the others under the app data root.
        public IDirectory GetPrintDirectory()
        {
            // The folder is resolved by DataStoreServiceUtil, which is given this service
            // instance.
            return DataStoreServiceUtil.GetPrintDirectory(this);
        }

        /// <summary>
        /// This and the four methods below put a fixed-name folder directly under the app data root
        /// and create it on demand. Because the folders lie under that root, DeleteSandboxDirectory
        /// accepts them.
        /// </summary>
        public IDirectory GetWarningNotificationDirectory()
        {
            return GetDirectory(Path.Combine(UserApplicationDataPath, "WarningNotification"), createIfNotExists: true);
        }

        public IDirectory GetOfferingDirectory()
        {
            return GetDirectory(Path.Combine(UserApplicationDataPath, "Offering"), createIfNotExists: true);
        }

        public IDirectory GetPotosAccountDirectory()
        {
            return GetDirectory(Path.Combine(UserApplicationDataPath, "PotosAccount"), createIfNotExists: true);
        }

        public IDirectory GetAccessTokensDirectory()
        {
            return GetDirectory(Path.Combine(UserApplicationDataPath, "AccessTokens"), createIfNotExists: true);
        }

        public IDirectory GetRefreshTokenDirectory()
        {
            return GetDirectory(Path.Combine(UserApplicationDataPath, "RefreshToken"), createIfNotExists: true);
        }
    }
}
