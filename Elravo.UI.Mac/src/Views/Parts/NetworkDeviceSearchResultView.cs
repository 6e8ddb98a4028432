/*
 * A view class registered with the Objective-C runtime under its own name. Both native
 * construction paths, from a handle or from an archive through initWithCoder:, lead into
 * Initialize, whose body is empty.
 */
using Elravo.UI.Mac.Views.Base;
using System;
using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("NetworkDeviceSearchResultView")]
    public class NetworkDeviceSearchResultView : ElravoViewBase
    {
        public NetworkDeviceSearchResultView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public NetworkDeviceSearchResultView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
    }
}
