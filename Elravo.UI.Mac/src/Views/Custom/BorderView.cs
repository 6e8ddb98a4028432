/*
 * View that sets its background color to the theme's border-line color, so it can serve as a drawn
 * border or separator line.
 */
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// 枠線表示用のビュー
    /// </summary>
    [Register(nameof(BorderView))]
    public class BorderView : ElravoViewBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ビューへのハンドル</param>
        public BorderView(NativeHandle handle) : base(handle)
        {
            initialize();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="coder">コーダー</param>
        public BorderView(NSCoder coder) : base(coder)
        {
            initialize();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 初期化
        /// </summary>
        private void initialize()
        {
            // Both constructors call this, so the color is applied whether the view wraps a native
            // handle or is decoded from a nib.
            BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine);
        }

        #endregion
    }
}
