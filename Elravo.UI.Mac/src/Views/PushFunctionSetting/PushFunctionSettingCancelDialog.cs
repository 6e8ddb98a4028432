/*
 * Window class for the cancel dialog, registered under its own name so the Objective-C runtime can
 * create it from a nib; all behaviour comes from ElravoWindowBase.
 */
using Elravo.UI.Mac.Views.Base;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionSettingCancelDialog")]
	public class PushFunctionSettingCancelDialog : ElravoWindowBase
	{
        #region Constructors

        public PushFunctionSettingCancelDialog(NativeHandle handle)
			: base(handle)
		{
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingCancelDialog(NSCoder coder)
			: base(coder)
		{
		}

        #endregion

        #region View lifecycle

        public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

        #endregion

    }
}
