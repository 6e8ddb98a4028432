// Missing from the first commit; written from its callers (the scroll views whose scrolling the controllers switch off with ScrollEnable).
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// A scroll view whose scrolling can be switched off.
    /// </summary>
    [Register("CustomScrollView")]
    public class CustomScrollView : NSScrollView
    {
        public CustomScrollView(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public CustomScrollView(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// False: scroll-wheel events are ignored.
        /// </summary>
        public bool ScrollEnable { get; set; } = true;

        public override void ScrollWheel(NSEvent theEvent)
        {
            if (ScrollEnable)
            {
                base.ScrollWheel(theEvent);
            }
        }
    }
}
