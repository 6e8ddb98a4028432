/*
 * Maps each kind of per-user data to a fixed folder and hands it out as an IDirectory, creating
 * the folder when it is missing. Settings and account data live under the roaming application data
 * root, while temp, cache and JalveVik data live under a dotted folder in the system temp path.
 * Reads and writes take an IDirectory plus a file name; the write methods turn exceptions into
 * FileSystemResult error codes, and the read method returns null on failure. Deletion succeeds
 * when the folder is already gone, and the sandbox variant refuses any path outside the three
 * roots.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
	public class DataStoreService : IDataStoreService
	{
		private static readonly string vendorName = "BRARORIA";

		private static readonly string appName = "iPS";

		private static readonly string tempName = "Temp";

		private static readonly string cacheName = "Cache";

		private static readonly string workflowName = "WFL";

		private static readonly string importWorkflowName = "Import";

		private static readonly string deviceMgrName = "DevMgr";

		private static readonly string deviceName = "Dev";

		private static readonly string scanToAppInfoName = "ScanToAppInfo";

		private static readonly string jalveVikName = "JalveVik";

		/// <summary>
		/// Roaming per-user data root, for example AppData\Roaming\BRARORIA\iPS.
		/// </summary>
		internal static string UserApplicationDataPath => Path.Combine(Path.Combine(GetUserApplicationDataRootPath(), vendorName), appName);

		private static string WorkflowDataPath => Path.Combine(UserApplicationDataPath, workflowName);

		private static string ImportWorkflowDataPath => Path.Combine(WorkflowDataPath, importWorkflowName);

		private static string DeviceMgrPath => Path.Combine(UserApplicationDataPath, deviceMgrName);

		private static string ScanToAppInfoPath => Path.Combine(UserApplicationDataPath, scanToAppInfoName);

		private static string DevicePath => Path.Combine(UserApplicationDataPath, deviceName);

		/// <summary>
		/// Cloud settings use the application data root itself, not a subfolder, so their files sit
		/// beside the other top-level folders.
		/// </summary>
		private static string ScanToCloudSettingPath => UserApplicationDataPath;

		/// <summary>
		/// Lies under the temp tree, so the sandbox check in IsSandboxDirectory covers it as well.
		/// </summary>
		private string JalveVikPath => Path.Combine(UserTempDataPath, jalveVikName);

		/// <summary>
		/// For example %TEMP%\BRARORIA.iPS\Temp; the vendor and app names are joined with a dot,
		/// not nested.
		/// </summary>
		private static string UserTempDataPath => Path.Combine(GetUserTempAppPath(), tempName);

		private static string UserCacheDataPath => Path.Combine(GetUserTempAppPath(), cacheName);

		public IDirectory GetUserApplicationDataDirectory()
		{
			return GetDirectory(UserApplicationDataPath, createIfNotExists: true);
		}

		public IDirectory GetWorkflowDataDirectory()
		{
			return GetDirectory(WorkflowDataPath, createIfNotExists: true);
		}

		// The workflows of the device's scan buttons, under the device manager's folder as the Mac app keeps them (006's DataStoreService)
		public IDirectory GetButtonRegistrationDataDirectory()
		{
			return GetDirectory(Path.Combine(DeviceMgrPath, "ButtonRegistration"), createIfNotExists: true);
		}

		public IDirectory GetImportWorkflowDataDirectory()
		{
			return GetDirectory(ImportWorkflowDataPath, createIfNotExists: true);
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
			return GetDirectory(UserTempDataPath, createIfNotExists: true);
		}

		public IDirectory GetCacheDirectory()
		{
			return GetDirectory(UserCacheDataPath, createIfNotExists: true);
		}

		/// <summary>
		/// With createIfNotExists false and no folder on disk this returns null, so callers must
		/// check the result.
		/// </summary>
		public IDirectory GetDirectory(IDirectory parent, string directoryName, bool createIfNotExists)
		{
			string path = Path.Combine(parent.Path, directoryName);
			return GetDirectory(path, createIfNotExists);
		}

		public bool DeleteDirectory(IDirectory directory)
		{
			try
			{
				// Recursive deletion removes all files and subfolders along with the folder
				// itself.
				Directory.Delete(directory.Path, recursive: true);
				return true;
			}
			catch (DirectoryNotFoundException)
			{
				// A folder that is already gone counts as deleted, so repeated calls still report
				// success.
				return true;
			}
			catch
			{
				// Any other failure, such as a locked or inaccessible file, is reported as false
				// without throwing.
				return false;
			}
		}

		public bool DeleteSandboxDirectory(IDirectory directory)
		{
			if (!IsSandboxDirectory(directory))
			{
				return false;
			}
			return DeleteDirectory(directory);
		}

		private bool IsSandboxDirectory(IDirectory directory)
		{
			string path = directory.Path;
			// This is a plain string prefix match against the application data, temp and cache
			// roots; paths outside all three return false, and DeleteSandboxDirectory then deletes
			// nothing.
			if (path.StartsWith(UserApplicationDataPath) || path.StartsWith(UserTempDataPath) || path.StartsWith(UserCacheDataPath))
			{
				return true;
			}
			return false;
		}

		private IDirectory GetDirectory(string path, bool createIfNotExists)
		{
			// DirectoryInfo.Create also makes every missing parent, so asking for the import
			// folder first creates WFL as well, e.g. ...\iPS\WFL\Import.
			DirectoryInfo directoryInfo = new DirectoryInfo(path);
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
		/// The catch order matters, because each more specific type must come before its base.
		/// DirectoryNotFoundException and PathTooLongException derive from IOException, and
		/// ArgumentNullException derives from ArgumentException.
		/// </summary>
		public FileSystemResult<bool> WriteToFile(IDirectory directory, string filename, byte[] bytes)
		{
			try
			{
				File.WriteAllBytes(Path.Combine(directory.Path, filename), bytes);
				return new FileSystemResult<bool>(result: true, FileSystemError.NoError);
			}
			catch (DirectoryNotFoundException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.PATH_NOT_FOUND);
			}
			catch (PathTooLongException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.PATH_TOO_LONG);
			}
			catch (NotSupportedException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.NOT_SUPPORTED);
			}
			catch (UnauthorizedAccessException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.ACCESS_DENIED);
			}
			catch (ArgumentNullException)
			{
				// A null file name or a null byte array both raise ArgumentNullException and so
				// are reported as INVALID_FILENAME.
				return new FileSystemResult<bool>(result: false, FileSystemError.INVALID_FILENAME);
			}
			catch (ArgumentException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.INVALID_CHARACTERS);
			}
			catch (IOException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.IO_ERROR);
			}
			catch (Exception)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.OTHER);
			}
		}

		public byte[] ReadFromFile(IDirectory directory, string filename)
		{
			try
			{
				// Returns null for any failure, whether the file is missing, locked or the path is
				// bad, so callers cannot tell these cases apart.
				return File.ReadAllBytes(Path.Combine(directory.Path, filename));
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// File.Create truncates an existing file, and copying starts from the stream's current
		/// position. The argument exceptions have no catch of their own here, so they are reported
		/// as OTHER.
		/// </summary>
		public async Task<FileSystemResult<bool>> WriteToFile(IDirectory directory, string filename, Stream stream)
		{
			try
			{
				string path = Path.Combine(directory.Path, filename);
				using (FileStream fs = File.Create(path))
				{
					await stream.CopyToAsync(fs);
				}
				return new FileSystemResult<bool>(result: true, FileSystemError.NoError);
			}
			catch (DirectoryNotFoundException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.PATH_NOT_FOUND);
			}
			catch (PathTooLongException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.PATH_TOO_LONG);
			}
			catch (NotSupportedException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.NOT_SUPPORTED);
			}
			catch (UnauthorizedAccessException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.ACCESS_DENIED);
			}
			catch (IOException)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.IO_ERROR);
			}
			catch (Exception)
			{
				return new FileSystemResult<bool>(result: false, FileSystemError.OTHER);
			}
		}

		private static string GetUserApplicationDataRootPath()
		{
			// The roaming per-user folder, e.g. C:\Users\name\AppData\Roaming.
			return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
		}

		private static string GetUserTempAppPath()
		{
			// Path.Combine is applied before the dot is added, giving "…\BRARORIA.iPS".
			return Path.Combine(GetUserTempRootPath(), vendorName) + "." + appName;
		}

		private static string GetUserTempRootPath()
		{
			// Path.GetTempPath ends with a separator, which Path.Combine handles without doubling
			// it.
			return Path.GetTempPath();
		}
			// Folders that IDataStoreService names and this class lacked: each under the user application data folder
		// (print data under the temp folder, as DataStoreServiceUtil puts it), created on first use.
		public IDirectory GetPrintDirectory()
		{
			return DataStoreServiceUtil.GetPrintDirectory(this);
		}

		public IDirectory GetOfferingDirectory()
		{
			return GetDirectory(Path.Combine(UserApplicationDataPath, "Offering"), createIfNotExists: true);
		}

		public IDirectory GetAccessTokensDirectory()
		{
			return GetDirectory(Path.Combine(UserApplicationDataPath, "AccessTokens"), createIfNotExists: true);
		}

		public IDirectory GetRefreshTokenDirectory()
		{
			return GetDirectory(Path.Combine(UserApplicationDataPath, "RefreshToken"), createIfNotExists: true);
		}

		public IDirectory GetPotosAccountDirectory()
		{
			return GetDirectory(Path.Combine(UserApplicationDataPath, "PotosAccount"), createIfNotExists: true);
		}

		public IDirectory GetWarningNotificationDirectory()
		{
			return GetDirectory(Path.Combine(UserApplicationDataPath, "WarningNotification"), createIfNotExists: true);
		}
}
}
