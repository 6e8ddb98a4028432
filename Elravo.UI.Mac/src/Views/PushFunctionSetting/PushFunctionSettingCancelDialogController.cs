/*
 * Window controller that loads the PushFunctionSettingCancelDialog nib and exposes its window as
 * that type, leaving loading and hosting to ElravoWindowControllerBase.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionSettingCancelDialogController")]
	public class PushFunctionSettingCancelDialogController : ElravoWindowControllerBase
	{
		#region Constructors

		public PushFunctionSettingCancelDialogController (NativeHandle handle) : base (handle)
		{
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingCancelDialogController (NSCoder coder) : base (coder)
		{
		}

		public PushFunctionSettingCancelDialogController () : base ("PushFunctionSettingCancelDialog")
		{
		}

		/// <summary>
		/// Hands the nib name, the view controller to host and the window title to the base
		/// constructor.
		/// </summary>
		public PushFunctionSettingCancelDialogController (ElravoViewControllerBase viewController, string title) : base("PushFunctionSettingCancelDialog", viewController, title)
		{
		}

		#endregion

		#region View lifecycle

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

		#endregion

		//strongly typed window accessor
		public new PushFunctionSettingCancelDialog Window
		{
			get
			{
				// The direct cast throws InvalidCastException if the nib's window is some other
				// non-null type.
				return (PushFunctionSettingCancelDialog)base.Window;
			}
		}
	}
}
