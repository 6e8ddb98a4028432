/*
 * Window class for the push workflow setting dialog, registered under its own name so the nib can
 * create it; it adds nothing to ElravoWindowBase.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	#pragma warning disable confidential
	[Register ("PushWorkflowSettingDialog")]
	public class PushWorkflowSettingDialog : ElravoWindowBase
	{
		#region Constructors
		public PushWorkflowSettingDialog (NativeHandle handle) : base (handle)
		{
		}
		[Export ("initWithCoder:")]
		public PushWorkflowSettingDialog (NSCoder coder) : base (coder)
		{
		}
		#endregion
		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();
		}
	}
	#pragma warning restore confidential
}
