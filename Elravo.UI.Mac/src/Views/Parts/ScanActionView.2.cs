/*
 * Registers ScanActionView so nibs can create it, and both of its constructors, from a native
 * handle or from nib decoding, call an empty Initialize.
 */
using System;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register ("ScanActionView")]
    public class ScanActionView : ElravoViewBase
    {
        #region 初期化
        public ScanActionView (IntPtr handle) : base (handle)
		{
            this.Initialize();
		}

        [Export ("initWithCoder:")]
        public ScanActionView (NSCoder coder) : base (coder)
        {
            this.Initialize();
        }

        void Initialize()
        {
        }
        #endregion
    }
}
