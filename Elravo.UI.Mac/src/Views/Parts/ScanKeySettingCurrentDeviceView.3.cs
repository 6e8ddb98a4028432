using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;
using System;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// スキャンキー設定現在デバイス画面のViewです
    /// </summary>
    [Register("ScanKeySettingCurrentDeviceView")]
    public class ScanKeySettingCurrentDeviceView : ElravoViewBase
    {
        #region メソッド

        /// <summary>
        /// 初期化を行います
        /// </summary>
        private void Initialize()
        {
            // NOP
        }

        #endregion

        #region 親オーバーライド
        /// <summary>
        /// コンストラクタ（NSViewController）
        /// </summary>
        public ScanKeySettingCurrentDeviceView(IntPtr handle) : base(handle)
        {
            // Created from native code via its handle; only Initialize runs, and it does nothing.
            Initialize();
        }

        /// <summary>
        /// <see cref="T:Foundation.NSObject"/>のコンストラクタで、Xcodeからのみ呼ばれます
        /// </summary>
        /// <remarks>
        /// <para>
        /// <a href="https://developer.apple.com/library/mac/documentation/Cocoa/Conceptual/CocoaEncoding/Articles/ArchivedObjects.html">
        /// Apple: Archives and Serializations Programming Guide for Cocoa Archives</a>を参照してください。
        /// </para>
        /// </remarks>
        /// <param name="coder"><see cref="T:Foundation.NSCoder"/>のインスタンス</param>
        [Export("initWithCoder:")]
        public ScanKeySettingCurrentDeviceView(NSCoder coder) : base(coder)
        {
            // Used when the view is loaded from a nib or archive. It shares the same Initialize as
            // the handle constructor.
            Initialize();
        }
        #endregion
    }
}
