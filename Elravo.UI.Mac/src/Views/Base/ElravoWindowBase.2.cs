/*
 * Window base that takes its title from its controller, which must be an
 * ElravoWindowControllerBase, while it is being constructed from a handle or a coder.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.Views;
using MvvmCross.Mac.Views;
using System;

namespace Elravo.UI.Mac.Views.Base
{
    public class ElravoWindowBase : NSWindow
    {
        /// <summary>
        /// Typed shadow of NSWindow.WindowController; the getter casts, so it throws
        /// InvalidCastException for a controller of another type and yields null when none is set.
        /// </summary>
        public new ElravoWindowControllerBase WindowController
        {
            get { return (ElravoWindowControllerBase)base.WindowController; }
            set { base.WindowController = value; }
        }

        public ElravoWindowBase(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ElravoWindowBase(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Runs from the constructors, so WindowController must already be a
        /// ElravoWindowControllerBase at that point or this throws.
        /// </summary>
        private void Initialize()
        {
            Title = WindowController.WindowTitle;
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
