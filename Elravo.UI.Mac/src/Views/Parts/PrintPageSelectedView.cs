using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Parts;
using System.Linq;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// [PrintPageSelectedView]のビュー
    /// </summary>
    [Register(nameof(PrintPageSelectedView))]
    public partial class PrintPageSelectedView : ElravoViewBase
    {
        /// <summary>
        /// Called when created from unmanaged code
        /// </summary>
        /// <param name="handle">native pointer</param>
        public PrintPageSelectedView(NativeHandle handle) : base(handle)
        {
            // The native handle is passed straight to the base.
            Initialize();
        }

        /// <summary>
        /// Called when created directly from a XIB file
        /// </summary>
        /// <param name="coder">Coder instance for NSCoder object</param>
        [Export("initWithCoder:")]
        public PrintPageSelectedView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Both constructors call this, so setup placed here runs whether the view comes from a
        /// native handle or is decoded from a XIB.
        /// </summary>
        private void Initialize()
        {
        }
    }
}
