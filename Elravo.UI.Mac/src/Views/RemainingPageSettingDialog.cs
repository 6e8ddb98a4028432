/*
 * Window class for the remaining page setting dialog, registered under its own name so the nib can
 * create it through either constructor; AwakeFromNib only forwards to ElravoWindowBase.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    #pragma warning disable confidential
    [Register ("RemainingPageSettingDialog")]
	public class RemainingPageSettingDialog : ElravoWindowBase
    #pragma warning restore confidential
	{
		#region Constructors
		#pragma warning disable confidential // [For Apple]Keyword "override" report false
		public RemainingPageSettingDialog (NativeHandle handle) : base (handle)
		{
		}
		[Export ("initWithCoder:")]
		public RemainingPageSettingDialog (NSCoder coder) : base (coder)
		{
		}
		#pragma warning restore
		#pragma warning restore confidential
		#endregion
		#pragma warning disable confidential
		public override void AwakeFromNib ()
		{
            base.AwakeFromNib();
		}
        #pragma warning restore confidential
    }
}
