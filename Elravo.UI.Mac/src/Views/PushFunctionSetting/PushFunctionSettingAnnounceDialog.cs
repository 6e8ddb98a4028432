/*
 * A window class registered as "PushFunctionSettingAnnounceDialog" for its nib. Its constructors
 * and its AwakeFromNib only pass through to ElravoWindowBase.
 */
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    [global::Foundation.Register ("PushFunctionSettingAnnounceDialog")]
	public partial class PushFunctionSettingAnnounceDialog : ElravoWindowBase
	{
		public PushFunctionSettingAnnounceDialog (NativeHandle handle) : base (handle)
		{
		}

		[global::Foundation.Export ("initWithCoder:")]
		public PushFunctionSettingAnnounceDialog (global::Foundation.NSCoder coder) : base (coder)
		{
		}

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
