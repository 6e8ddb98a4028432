using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Bridge
{
	/// <summary>
	/// Bridge未対応ダイアログ
	/// </summary>
	[Register ("SkipInstallationBridgeDialogView")]
	public class SkipInstallationBridgeDialogView : ElravoViewBase
	{
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="SkipInstallationBridgeDialogView"/> class.
		/// handle
		/// </summary>
		/// <param name="handle">Handle.</param>
		public SkipInstallationBridgeDialogView(NativeHandle handle) : base(handle)
		{
			// Handle and coder construction share one Initialize, so setup added there covers both
			// native paths.
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="SkipInstallationBridgeDialogView"/> class.
		/// coder
		/// </summary>
		/// <param name="coder">Coder.</param>
		[Export("initWithCoder:")]
		public SkipInstallationBridgeDialogView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		void Initialize()
		{
		}
	}
}
