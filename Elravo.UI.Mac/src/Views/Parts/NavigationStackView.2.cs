/*
 * Registers NavigationStackView so nibs can create it, and both of its constructors, from a native
 * handle or from nib decoding, call an empty Initialize.
 */
using System;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register ("NavigationStackView")]
    public class NavigationStackView : ElravoViewBase
    {
        #region 初期化
        public NavigationStackView (IntPtr handle) : base (handle)
		{
            this.Initialize();
		}

        [Export ("initWithCoder:")]
        public NavigationStackView (NSCoder coder) : base (coder)
        {
            this.Initialize();
        }

        void Initialize()
        {
        }
        #endregion
    }
}
