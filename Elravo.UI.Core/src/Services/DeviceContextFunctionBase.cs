/*
 * Provides a base for device-bound functions, holding the device info and a per-function cache
 * directory path under a given root. Nested result types pair an outcome with optional error info,
 * and a static helper creates the cache directory through the file I/O service resolved from RDI.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;

namespace Elravo.UI.Core.Services
{
	public class DeviceContextFunctionBase
	{
		protected DeviceInfoCapability deviceInfo;
		protected string cacheDirPath;

		protected DeviceContextFunctionBase(DeviceInfoCapability devInfo, string cacheDirPath, string cacheDirName) {
			if(devInfo == null) { throw new ArgumentNullException($"'{nameof(devInfo)}' must not be null."); }
			if(cacheDirPath == null) { throw new ArgumentNullException($"'{nameof(cacheDirPath)}' must not be null."); }

			deviceInfo = devInfo;
			// The stored field is the subdirectory, not the root passed in: a root of "/cache" and
			// name "dev" give "/cache/dev".
			this.cacheDirPath = Path.Combine(cacheDirPath, cacheDirName);
		}

		public class CancelResult
		{
			public bool? Result { get; private set; }
			public ElravoErrorInfo ErrorInfo { get; private set; }

			public CancelResult(bool? result, ElravoErrorInfo errorInfo = null) {
				Result = result;
				ErrorInfo = errorInfo;
			}
		}

		protected static async Task<bool> CreateCacheDirIfNeeded(string path) {
			var fileio = RDI.Resolve<IFileIO>();
			// An existing directory short-circuits, so CreateDirectory is only attempted when the
			// directory is absent.
			if(!await fileio.DirectoryExists(path) && !(await fileio.CreateDirectory(path))) { return false; }
			return true;
		}

		public class FuncitonResult
		{
			/// <summary>
			/// True when there is no error, or when the error's minor code equals 0xFFFF; any other
			/// minor code gives false.
			/// </summary>
			public bool Succeed {
				get {
					if(ErrorInfo == null) { return true; }

					if((int)ErrorInfo.ElravoCoreErrorCode.GetMinorCode() == 0xFFFF) {
						return true;
					}
					return false;
				}
			}
			public ElravoErrorInfo ErrorInfo { get; private set; }

			public FuncitonResult(ElravoErrorInfo errorInfo) {
				ErrorInfo = errorInfo;
			}
		}

	}
}
