using AppKit;
using Foundation;
using MvvmCross.Platforms.Mac.Core;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Base
{
    public class ElravoWindowBase : NSWindow
    {
        public ElravoWindowBase(NativeHandle handle) : base(handle)
        {
            Initialize();
        }
                
        [Export("initWithCoder:")]
        public ElravoWindowBase(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
            // The title is taken from the window controller once, during construction, if one is
            // already attached; assigning WindowController later does not update it.
            if (WindowController != null)
                Title = WindowController.WindowTitle;
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
        
        /// <summary>
        /// Hides the base property and casts, so the assigned controller must derive from
        /// ElravoWindowControllerBase.
        /// </summary>
        public new ElravoWindowControllerBase WindowController
        {
            set
            {
                base.WindowController = value;
            }
            get
            {
                return (ElravoWindowControllerBase)base.WindowController;
            }
        }
    }
}
