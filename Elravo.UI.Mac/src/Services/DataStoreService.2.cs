/*
 * Maps the app's storage areas onto folders under the home directory reported by Foundation and
 * hands them out as IDirectory objects, creating each folder on first request. Persistent data
 * lives under Library/Application Support/<bundle id>, with fixed subfolders for workflow, device
 * manager, device and scan-to-app data. Temporary and cache data live under Library/Caches, in one
 * folder named from the vendor and app constants. Every path property is recomputed on each
 * access, not cached. DeleteSandboxDirectory limits deletion to those roots, and the file helpers
 * report failures through return values instead of exceptions.
 */
using System;
using System.Threading.Tasks;
using System.IO;

using Elravo.Functions.FileSystem;
using Elravo.UI.Core.Services;
using Elravo.Functions.FileSystem.Error;
using Foundation;
using ObjCRuntime;
using System.Runtime.InteropServices;

namespace Elravo.UI.Mac.Services
{
    public class DataStoreService : IDataStoreService
    {
        static readonly string vendorName = "Aurora";
        static readonly string libraryName = "Library";
        static readonly string applicationSupportName = "Application Support";
        static readonly string cachesName = "Caches";
        static readonly string appName = "iPS";
        static readonly string tempName = "Temp";
        static readonly string cacheName = "Cache";
        static readonly string workflowName = "WFL";
        static readonly string deviceMgrName = "DevMgr";
        static readonly string deviceName = "Dev";
        static readonly string scanToAppInfoName = "ScanToAppInfo";
        static readonly string jalveVikName = "JalveVik";

        /// <summary>
        /// Foundation's NSHomeDirectory returns a handle to an NSString, which ContainerDirectory
        /// wraps and reads as a managed string.
        /// </summary>
        [DllImport("/System/Library/Frameworks/Foundation.framework/Foundation")]
        public static extern nint NSHomeDirectory();

        /// <summary>
        /// This is the persistent root, &lt;home&gt;/Library/Application Support/&lt;bundle
        /// identifier&gt;, and the other persistent paths and the sandbox check build on it.
        /// </summary>
        internal static string UserApplicationDataPath
        {
            get
            {
                var path = GetUserApplicationDataRootPath();
                var bundleId = NSBundle.MainBundle.BundleIdentifier;

                return Path.Combine(path, bundleId);
            }
        }

        /// <summary>
        /// Each persistent subfolder is a fixed name joined directly under UserApplicationDataPath.
        /// </summary>
        string WorkflowDataPath
        {
            get
            {
                return Path.Combine(UserApplicationDataPath, workflowName);
            }
        }

        string DeviceMgrPath
        {
            get
            {
                return Path.Combine(UserApplicationDataPath, deviceMgrName);
            }
        }

        string ScanToAppInfoPath
        {
            get
            {
                return Path.Combine(UserApplicationDataPath, scanToAppInfoName);
            }
        }

        string DevicePath
        {
            get
            {
                return Path.Combine(UserApplicationDataPath, deviceName);
            }
        }

        /// <summary>
        /// JalveVik sits under the temp area, not application support, so sandbox checks treat it as
        /// temporary.
        /// </summary>
        string JalveVikPath
        {
            get
            {
                return Path.Combine(UserTempDataPath, jalveVikName);
            }
        }

        /// <summary>
        /// Temp and Cache are siblings inside the folder from GetUserTempAppPath, for example
        /// &lt;home&gt;/Library/Caches/&lt;vendor&gt;.&lt;app&gt;/Temp.
        /// </summary>
        string UserTempDataPath
        {
            get
            {
                return Path.Combine(GetUserTempAppPath(), tempName);
            }
        }

        string UserCacheDataPath
        {
            get
            {
                return Path.Combine(GetUserTempAppPath(), cacheName);
            }
        }

        static string GetUserApplicationDataRootPath()
        {
            return Path.Combine(ContainerDirectory, libraryName, applicationSupportName);
        }

        string GetUserTempAppPath()
        {
            // The dot is appended after Path.Combine, so the vendor and app names form one folder
            // name, <vendor>.<app>, rather than two nested folders.
            return Path.Combine(GetUserTempRootPath(), vendorName) + "." + appName;
        }

        string GetUserTempRootPath()
        {
            return Path.Combine(ContainerDirectory, libraryName, cachesName);
        }

        public static string ContainerDirectory
        {
            get
            {
                return ((NSString)Runtime.GetNSObject(NSHomeDirectory())).ToString();
            }
        }

        /// <summary>
        /// Each public getter passes createIfNotExists: true, so it never returns null and builds
        /// any missing ancestor folders on the way.
        /// </summary>
        public IDirectory GetUserApplicationDataDirectory()
        {
            return GetDirectory(UserApplicationDataPath, createIfNotExists: true);
        }

        public IDirectory GetWorkflowDataDirectory()
        {
            return GetDirectory(WorkflowDataPath, createIfNotExists: true);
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

        public IDirectory GetTempDirectory()
        {
            return GetDirectory(UserTempDataPath, createIfNotExists: true);
        }

        public IDirectory GetCacheDirectory()
        {
            return GetDirectory(UserCacheDataPath, createIfNotExists: true);
        }

        /// <summary>
        /// Joins the child name onto the parent's path and uses the same lookup rules as the
        /// private overload, which returns null only when the folder is missing and
        /// createIfNotExists is false.
        /// </summary>
        public IDirectory GetDirectory(IDirectory parent, string directoryName, bool createIfNotExists)
        {
            var path = System.IO.Path.Combine(parent.Path, directoryName);

            return GetDirectory(path, createIfNotExists);
        }

        /// <summary>
        /// Deletes the folder and everything inside it. A folder that is already gone counts as
        /// success; any other failure returns false instead of throwing.
        /// </summary>
        public bool DeleteDirectory(IDirectory directory)
        {
            try
            {
                Directory.Delete(directory.Path, recursive: true);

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
        /// Returns false without deleting anything when the folder lies outside the app's own
        /// storage roots; inside them it behaves like DeleteDirectory.
        /// </summary>
        public bool DeleteSandboxDirectory(IDirectory directory)
        {
            if (!IsSandboxDirectory(directory))
            {
                return false;
            }

            return DeleteDirectory(directory);
        }

        bool IsSandboxDirectory(IDirectory directory)
        {
            var path = directory.Path;

            // This is a plain prefix test on the path string, so the roots themselves match as
            // well as anything below them, including JalveVik through the temp root.
            if (path.StartsWith(UserApplicationDataPath) ||
                path.StartsWith(UserTempDataPath) ||
                path.StartsWith(UserCacheDataPath))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// DirectoryInfo reflects the folder's state at construction. Create builds the folder and
        /// any missing ancestors.
        /// </summary>
        IDirectory GetDirectory(string path, bool createIfNotExists)
        {
            var info = new DirectoryInfo(path);
            if (!info.Exists)
            {
                if (!createIfNotExists)
                {
                    return null;
                }

                info.Create();
            }

            return new DirectoryImpl(info);
        }

        /// <summary>
        /// Creates or overwrites the named file with the whole byte array; any exception becomes
        /// false.
        /// </summary>
        public bool WriteToFile(IDirectory directory, string filename, byte[] bytes)
        {
            try
            {
                File.WriteAllBytes(System.IO.Path.Combine(directory.Path, filename), bytes);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the whole file content, or null when reading throws for any reason.
        /// </summary>
        public byte[] ReadFromFile(IDirectory directory, string filename)
        {
            try
            {
                return File.ReadAllBytes(System.IO.Path.Combine(directory.Path, filename));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Copies the stream from its current position into the named file, replacing any existing
        /// file, and maps each exception type to a FileSystemError.
        /// </summary>
        public async Task<FileSystemResult<bool>> WriteToFile(IDirectory directory, string filename, Stream stream)
        {
			try {
				string path = System.IO.Path.Combine (directory.Path, filename);
				using (FileStream fs = File.Create (path)) {
					await stream.CopyToAsync (fs);
				}
				return new FileSystemResult <bool>(true, FileSystemError.None);
			} catch(DirectoryNotFoundException) {
				return new FileSystemResult<bool>(false, FileSystemError.DirectoryNotFound);
			} catch(PathTooLongException) {
				return new FileSystemResult<bool>(false, FileSystemError.PathTooLong);
			} catch(NotSupportedException) {
				return new FileSystemResult<bool>(false, FileSystemError.FileCouldNotAccess);
			} catch(UnauthorizedAccessException) {
				return new FileSystemResult<bool>(false, FileSystemError.NoPermission);
			} catch(IOException) {
				return new FileSystemResult<bool>(false, FileSystemError.IOExceptionError);
			} catch(Exception) {
				return new FileSystemResult<bool> (false, FileSystemError.UnknownError);
			}
		}
    }
}
