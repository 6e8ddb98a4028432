/*
 * A native-registered view for the button area's background; it adds nothing to ElravoViewBase
 * beyond its two runtime constructors.
 */
using System;

using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// ボタンエリアの背景を制御するView.
    /// </summary>
    [Register("ButtonBackgroundView")]
    public class ButtonBackgroundView : ElravoViewBase
    {
        #region インスタンス生成

        /// <summary>
        /// Used when the runtime wraps an existing native object by its handle.
        /// </summary>
        public ButtonBackgroundView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Called when the view is unarchived from a nib.
        /// </summary>
        [Export("initWithCoder:")]
        public ButtonBackgroundView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Shared by both constructors, so any setup placed here runs on either creation path.
        /// </summary>
        private void Initialize()
        {

        }
        #endregion
    }
}
