using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Bridge
{
	/// <summary>
	/// 未対応Bridgeダイアログ
	/// </summary>
	[Register ("SkipInstallationBridgeDialog")]
	public class SkipInstallationBridgeDialog : ElravoWindowBase
	{
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="SkipInstallationBridgeDialog"/> class.
		/// handle
		/// </summary>
		/// <param name="handle">Handle.</param>
		public SkipInstallationBridgeDialog(NativeHandle handle) : base(handle)
		{
		}
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="SkipInstallationBridgeDialog"/> class.
		/// coder
		/// </summary>
		/// <param name="coder">Coder.</param>
		[Export("initWithCoder:")]
		public SkipInstallationBridgeDialog(NSCoder coder) : base(coder)
		{
		}

		/// <summary>
		/// Awakes from nib.
		/// </summary>
		public override void AwakeFromNib()
		{
			// This only forwards to the base. Setup added here would run after the nib's outlets
			// are connected.
			base.AwakeFromNib();
		}
	}
}
