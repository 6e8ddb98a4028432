/*
 * NSButton subclass registered with the Objective-C runtime under its own name, adding no behavior
 * beyond two base constructors.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// リンク表示タイプのボタンクラス
    /// </summary>
    [Register(nameof(LinkButton))]
    public class LinkButton : NSButton
    {
        #region コンストラクタ

        public LinkButton()
        {
        }

        public LinkButton(NativeHandle handle) : base(handle)
        {
        }
        #endregion
    }
}
