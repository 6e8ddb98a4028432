using Foundation;
using System.CodeDom.Compiler;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.WorkflowHandling
{
	[Register ("DirectoryParameterPartsView")]
	public class DirectoryParameterPartsView : AppKit.NSView
	{
		[Export ("initWithCoder:")]
		public DirectoryParameterPartsView (Foundation.NSCoder coder) : base (coder)
		{
			Initialize();
		}

		public DirectoryParameterPartsView (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			Initialize();
		}

		void Initialize()
		{
		}
	}
}
