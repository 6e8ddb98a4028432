/*
 * Window class for the push function setting wizard, registered so its nib can create it; closing
 * is governed by the delegate its controller attaches after the nib wakes.
 */
using Elravo.UI.Mac.Views.Base;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionSettingWizardDialog")]
	public class PushFunctionSettingWizardDialog : ElravoWindowBase
	{
        #region Constructors

        public PushFunctionSettingWizardDialog(NativeHandle handle)
			: base(handle)
		{
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingWizardDialog(NSCoder coder)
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
