/*
 * Opens files and folders through NSWorkspace. Each call builds an NSUrl, either from the
 * registered ILoadUrlFromPath service or from the plain path, and wraps the workspace call in a
 * start/stop of security-scoped access on that URL. Each method returns the workspace call's
 * boolean result.
 */
using System;
using AppKit;
using Foundation;
using Elravo.Libraries.Common.Util;
using Elravo.Common.Log;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Converter;

namespace Elravo.Libraries.Mac.Util
{
    public class ExternalApplicationService : IExternalApplicationService
    {
		private ILoadUrlFromPath loadUrl;

		/// <summary>
		/// Returns null when ILoadUrlFromPath is not registered. Once registered, it is resolved
		/// once and the cached instance is reused.
		/// </summary>
		ILoadUrlFromPath LoadUrl
		{
			get
			{
				if (RDI.IsRegistered<ILoadUrlFromPath>())
					return loadUrl = loadUrl ?? RDI.Resolve<ILoadUrlFromPath>();
				else
					return null;
			}
		}

		/// <summary>
		/// 外部アプリケーションを実行する。
		/// </summary>
		/// <returns>実行に成功したかどうか。</returns>
		public bool Execute(string filePath, string arguments)
		{
			bool ret = false;
			// A null loader, or a null URL from it, falls back to a plain file URL for the path.
			using (var nsUrl = LoadUrl?.LoadUrlFromPathString(filePath) ?? NSUrl.FromFilename(filePath))
			{
				//アクセス権を得る
				nsUrl.StartAccessingSecurityScopedResource();

				try
				{
					ret = NSWorkspace.SharedWorkspace.OpenFile(arguments, filePath);
				}
				catch(Exception ex)
				{
					ret = false;
					// The log write is awaited synchronously before returning false.
					LogOutput.GetInstance().WriteAsync(ex).Wait();
				}
				finally
				{
					// Access is released even when OpenFile throws.
					nsUrl.StopAccessingSecurityScopedResource();
				}
			}
			return ret;
		}

		/// <summary>
		/// The file opens in the application the system assigns to its type.
		/// </summary>
		public bool ExecuteBySystemDefaultApp(string filePath)
		{
			using (var nsUrl = LoadUrl?.LoadUrlFromPathString(filePath) ?? NSUrl.FromFilename(filePath))
			{
				nsUrl.StartAccessingSecurityScopedResource();
				try
				{
					return NSWorkspace.SharedWorkspace.OpenFile(filePath);
				}
				finally
				{
					nsUrl.StopAccessingSecurityScopedResource();
				}
			}
		}

		/// <summary>
		/// Finderでディレクトリを開く
		/// </summary>
		/// <param name="directoryPath"></param>
		/// <returns></returns>
		public bool OpenFiler(string directoryPath)
		{
			bool ret = false;
			using (var nsUrl = LoadUrl?.LoadUrlFromPathString(directoryPath) ?? NSUrl.FromFilename(directoryPath))
			{
				//アクセス権を得る
				nsUrl.StartAccessingSecurityScopedResource();

				var ws = NSWorkspace.SharedWorkspace;
				var path = new NSString(directoryPath);
				path = path.CreateStringByAddingPercentEscapes(NSStringEncoding.UTF8);

				ret = ws.OpenUrl(new NSUrl("file://" + path));

				nsUrl.StopAccessingSecurityScopedResource();
			}
			return ret;
		}
    }
}
