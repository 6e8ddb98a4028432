/*
 * Opens a file with a given application, or shows a folder, through NSWorkspace. Each call wraps
 * the workspace call in security-scoped access on a URL from the registered ILoadUrlFromPath, or
 * from NSUrl.FromFilename when none is registered.
 */
namespace Elravo.Libraries.Mac.Util
{
	using CYROVIA;
	using Elravo.Libraries.Common.Converter;
	using Elravo.Libraries.Common.Util;
	using Elravo.Common.DI;
	using Foundation;
	using AppKit;

	/// <history>
	///  <list type="table">
	///   <item>
	///    <term>Ver.3.112.0 (2021/09/06)</term>
	///    <description>新規作成</description>
	///   </item>
	///  </list>
	/// </history>
	public class ExternalApplicationService : IExternalApplicationService
	{
		private ILoadUrlFromPath loadUrl;
		private ILoadUrlFromPath LoadUrl
		{
			get
			{
				// The resolved loader is cached on first use. Null is returned while nothing is
				// registered, so the callers fall back to NSUrl.FromFilename.
				if (RDI.IsRegistered<ILoadUrlFromPath>())
				{
					return loadUrl ?? (loadUrl = RDI.Resolve<ILoadUrlFromPath>());
				}

				return null;
			}
		}

		public bool Execute(string filePath, string arguments)
		{
			var result = false;
			using (var url = LoadUrl?.LoadUrlFromPathString(filePath) ?? NSUrl.FromFilename(filePath))
			{
				url.StartAccessingSecurityScopedResource();

				try
				{
					// NSWorkspace.OpenFile takes the file first and the application second, so
					// arguments is opened with the application at filePath.
					result = NSWorkspace.SharedWorkspace.OpenFile(arguments, filePath);
				}
				catch(System.Exception ex)
				{
					result = false;
					// The exception is logged synchronously through Wait, and the call returns
					// false.
					global::Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(global::Elravo.Common.Log.LogOutput.Event.USER_ERROR, string.Empty, 8u, null, global::Elravo.Common.Log.LogOutput.ObjectContainer(ex)).Wait();
				}

				url.StopAccessingSecurityScopedResource();
			}

			return result;
		}

		public bool OpenFiler(string directoryPath)
		{
			var result = false;
			using (var url = LoadUrl?.LoadUrlFromPathString(directoryPath) ?? NSUrl.FromFilename(directoryPath))
			{
				url.StartAccessingSecurityScopedResource();
				var sharedWorkspace = NSWorkspace.SharedWorkspace;
				var path = new NSString(directoryPath);
				path = path.CreateStringByAddingPercentEscapes(NSStringEncoding.UTF8);
				result = sharedWorkspace.OpenUrl(new NSUrl("file://" + (string)path));
				url.StopAccessingSecurityScopedResource();
			}

			return result;
		}
	}
}
