/*
 * Registers a view class with the Objective-C runtime under the name WorkflowManagementView so a
 * nib can create it; both constructors run an empty Initialize, and there are no outlets to
 * release.
 */
using Elravo.UI.Mac.Views.Base;
using Foundation;
using ObjCRuntime;
using System.CodeDom.Compiler;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register ("WorkflowManagementView")]
	public class WorkflowManagementView : ElravoViewBase
	{
		public WorkflowManagementView (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public WorkflowManagementView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}

        private void ReleaseDesignerOutlets()
        {
        }
	}
}
