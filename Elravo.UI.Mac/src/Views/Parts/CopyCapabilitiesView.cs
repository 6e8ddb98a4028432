/*
 * Declares the root view class for the copy-capabilities screen, adding only Objective-C
 * registration and the native and coder constructors to ElravoViewBase.
 */
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register ("CopyCapabilitiesView")]
    public class CopyCapabilitiesView : ElravoViewBase
    {
        public CopyCapabilitiesView (ObjCRuntime.NativeHandle handle) : base (handle)
        {
            Initialize();
        }

        /// <summary>
        /// Export lets this constructor run when the view is unarchived from the xib.
        /// </summary>
        [Export ("initWithCoder:")]
        public CopyCapabilitiesView (NSCoder coder) : base (coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }


        void ReleaseDesignerOutlets()
        {
        }
	}
}
