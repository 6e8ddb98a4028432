using Foundation;
using ObjCRuntime;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Base
{
    /// <summary>
    /// Basicボタンの処理を行うクラスです。
    /// </summary>
    public abstract class BasicButtonBase : ButtonBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BasicButtonBase()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BasicButtonBase(NativeHandle handle)
            : base(handle)
        {
        }

        /// <summary>
        /// 通常時の色データを取得します。
        /// </summary>
        protected override string NormalColorString => Colors.BasicButtonNormal;


        /// <summary>
        /// クリック時の色データを取得します。
        /// </summary>
        protected override string ClickedColorString => Colors.BasicButtonNormal;

        /// <summary>
        /// ラインの色データを取得します。
        /// </summary>
        protected override string BorderColorString => Colors.BasicButtonBorderLine;
    }
}
