using Foundation;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Converter;

namespace Elravo.Libraries.Mac
{
	/// <summary>
	/// Security scoped bookmark manipulation utility
	/// </summary>
	public class SecurityScopedBookmarkUtility : DisposableBase
	{
		/// <summary>
		/// Access begins at construction and lasts until Dispose, so use this inside a using block.
		/// ILoadUrlFromPath must be registered, because no fallback exists here.
		/// </summary>
		public SecurityScopedBookmarkUtility(string path)
		{
			var loadUrl = RDI.Resolve<ILoadUrlFromPath>();

			DirectoryUrl = loadUrl.LoadUrlFromPathString(path);
			StartAccessingSecurityScopedResource();
		}

		/// <summary>
		/// Url source of sandbox when establishing access by security scoped bookmark
		/// </summary>
		public NSUrl DirectoryUrl { get; private set; }

		bool startResult;

		/// <summary>
		/// Establish access by security scoped bookmark
		/// </summary>
		private void StartAccessingSecurityScopedResource()
		{
			if (DirectoryUrl != null)
				startResult = DirectoryUrl.StartAccessingSecurityScopedResource();
		}

		/// <summary>
		/// End access with security scoped bookmark
		/// </summary>
		private void StopAccessingSecurityScopedResource()
		{
			// Stop runs only when Start returned true, which keeps the two calls balanced.
			if (DirectoryUrl != null && startResult)
				DirectoryUrl.StopAccessingSecurityScopedResource();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				StopAccessingSecurityScopedResource();
				// DirectoryUrl is disposed with this object and must not be used afterwards.
				if (DirectoryUrl != null)
					DirectoryUrl.Dispose();
			}
			disposed = true;
		}

		bool disposed = false;
	}
}
