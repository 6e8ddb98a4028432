using Foundation;
using System.CodeDom.Compiler;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.WorkflowHandling
{
	[Register ("Edit2WorkflowView")]
	public class Edit2WorkflowView : ElravoViewBase
	{
		[Export ("initWithCoder:")]
		public Edit2WorkflowView (Foundation.NSCoder coder) : base (coder)
		{
			Initialize();
		}
		
		public Edit2WorkflowView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			Initialize();
		}

		void Initialize()
		{
		}
	}
}
