/*
 * Window controller for the SkipInstallationBridgeDialog window. The parameterless constructor and
 * the content constructor pass that nib name to the base, and the content constructor also hands
 * over a content view controller and a title. The handle and coder constructors serve the
 * Objective-C runtime. Callers get the specific window class through the typed Window property.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.Common.Descriptor;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.OEM;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Bridge
{
	/// <summary>
	/// Bridge未対応ダイアログの画面のView本体
	/// </summary>
	[Register ("SkipInstallationBridgeDialogController")]
	public class SkipInstallationBridgeDialogController : ElravoWindowControllerBase
	{
		/// <summary>コンストラクタ</summary>
		public SkipInstallationBridgeDialogController(NativeHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// 例外を発生させないように initWithNibName:bundle: を上書きしています。
		/// </summary>
		[Export("initWithCoder:")]
		public SkipInstallationBridgeDialogController(NSCoder coder) : base(coder)
		{
		}

		/// <summary>
		/// 例外を発生させないように initWithNibName:bundle: を上書きしています。
		/// </summary>
		public SkipInstallationBridgeDialogController() : base("SkipInstallationBridgeDialog")
		{
		}

		/// <summary>
		/// 例外を発生させないように initWithNibName:bundle: を上書きしています。
		/// </summary>
		public SkipInstallationBridgeDialogController(ElravoViewControllerBase contentViewController, string title)
			: base("SkipInstallationBridgeDialog", contentViewController, title)
		{
		}

		/// <summary>
		/// Awakes from nib.
		/// </summary>
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

		/// <summary>
		/// 未対応Bridgeダイアログ
		/// </summary>
		public new SkipInstallationBridgeDialog Window
		{
			// Direct cast, so the window in the nib must be a SkipInstallationBridgeDialog or this
			// getter throws.
			get { return (SkipInstallationBridgeDialog)base.Window; }
		}
	}
}
