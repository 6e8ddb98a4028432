/*
 * Declares the view class registered for the copy color-setting part. It only forwards the native
 * and coder constructors to ElravoViewBase and runs an empty Initialize.
 */
using Foundation;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register ("CopyColorSettingPartView")]
    public class CopyColorSettingPartView : ElravoViewBase
    {
        public CopyColorSettingPartView (ObjCRuntime.NativeHandle handle) : base (handle)
        {
            Initialize();
        }

        /// <summary>
        /// Export lets this constructor run when the view is unarchived from a xib.
        /// </summary>
        [Export ("initWithCoder:")]
        public CopyColorSettingPartView (NSCoder coder) : base (coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
	}
}
