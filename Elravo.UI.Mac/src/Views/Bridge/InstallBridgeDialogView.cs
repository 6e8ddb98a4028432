using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Bridge
{
	/// <summary>
	/// Bridgeインストールダイアログ
	/// </summary>
	[Register ("InstallBridgeDialogView")]
	public class InstallBridgeDialogView : ElravoViewBase
	{
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="InstallBridgeDialogView"/> class.
		/// </summary>
		/// <param name="handle">Handle.</param>
		public InstallBridgeDialogView(NativeHandle handle) : base(handle)
		{
			// Handle and coder construction share one Initialize, so setup added there covers both
			// paths.
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="InstallBridgeDialogView"/> class.
		/// </summary>
		/// <param name="coder">Coder.</param>
		[Export("initWithCoder:")]
		public InstallBridgeDialogView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		void Initialize()
		{
		}
	}
}
