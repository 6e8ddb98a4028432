/*
 * A native-registered view for the area showing the app icon and name, created by the runtime or
 * from a nib, with no behaviour beyond ElravoViewBase.
 */
using System;

using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// アプリアイコンと名称が表示されているView.
    /// </summary>
    [Register("TopView")]
    public class TopView : ElravoViewBase
    {
        #region インスタンス生成

        /// <summary>
        /// Wraps an existing native object by its handle.
        /// </summary>
        public TopView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Called when the view is unarchived from a nib.
        /// </summary>
        [Export("initWithCoder:")]
        public TopView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Runs from both constructors.
        /// </summary>
        private void Initialize()
        {

        }
        #endregion
    }
}
