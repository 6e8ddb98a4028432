/*
 * Declares the view class registered as CopyFunctionExecutionPanelView, which forwards its
 * constructors to ElravoViewBase and runs an empty Initialize.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register ("CopyFunctionExecutionPanelView")]
    public class CopyFunctionExecutionPanelView : ElravoViewBase
    {
        public CopyFunctionExecutionPanelView (NativeHandle handle) : base (handle)
        {
            Initialize();
        }

        [Export ("initWithCoder:")]
        public CopyFunctionExecutionPanelView (NSCoder coder) : base (coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        /// <summary>
        /// Empty, since this view declares no outlets to release.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
        }
	}
}
