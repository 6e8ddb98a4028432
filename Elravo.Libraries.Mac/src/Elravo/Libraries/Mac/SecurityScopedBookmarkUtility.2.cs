/*
 * 参考： https://stackoverflow.com/questions/32441847/sandbox-synchronizationsolutionservice-cannot-start-access-security-scoped-reso/36830386
 */

namespace Elravo.Libraries.Mac
{
	using Foundation;
	using Elravo.Common.Base;
	using Elravo.Common.DI;
	using Libraries.Common.Converter;

	/// <history>
	///  <list type="table">
	///   <item>
	///    <term>Ver3.8.0 (2022/07/13)</term>
	///    <description>新規作成</description>
	///   </item>
	///  </list>
	/// </history>
	public class SecurityScopedBookmarkUtility: DisposableBase
	{
		/// <summary>
		/// The URL is resolved from the path through the registered ILoadUrlFromPath and is owned
		/// by this instance, which disposes it.
		/// </summary>
		public NSUrl DirectoryUrl { get; private set; }
		private bool startResult = false;
		private bool disposed = false;

		/// <summary>
		/// Access begins in the constructor and lasts until Dispose, so callers keep the instance
		/// alive while they use the path.
		/// </summary>
		public SecurityScopedBookmarkUtility(string path)
		{
			var temp = RDI.Resolve<ILoadUrlFromPath>();
			DirectoryUrl = temp.LoadUrlFromPathString(path);
			StartAccessingSecurityScopedResource();
		}

		private void StartAccessingSecurityScopedResource()
		{
			if (DirectoryUrl != null)
			{
				// The start result is recorded so that the stop call happens only when the start
				// succeeded.
				startResult = DirectoryUrl.StartAccessingSecurityScopedResource();
			}
		}

		private void StopAccessingSecurityScopedResource()
		{
			if ((DirectoryUrl != null) && startResult)
			{
				DirectoryUrl.StopAccessingSecurityScopedResource();
			}
		}

		/// <summary>
		/// The disposed flag makes repeat calls do nothing. Access is stopped before the URL is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				StopAccessingSecurityScopedResource();

				if (DirectoryUrl != null)
				{
					DirectoryUrl.Dispose();
				}
			}

			disposed = true;
		}
	}
}
