/*
 * Plain NSView subclass registered under its class name so nib loading can create it. Initialize
 * runs from both constructors but does nothing.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views
{
    [Register(nameof(CircleIndicatorDialogView))]
    public class CircleIndicatorDialogView : NSView
	{
		public CircleIndicatorDialogView(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			Initialize();
        }

        #region Constructors
        [Export("initWithCoder:")]
        public CircleIndicatorDialogView(NSCoder coder) : base(coder) 
		{
			Initialize();
		}
		private void Initialize()
		{
		}

		#endregion
	}
}
