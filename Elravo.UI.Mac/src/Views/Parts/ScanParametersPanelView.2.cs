/*
 * Adds no behavior of its own to ElravoViewBase; it exists so a nib can create a view of this
 * named type. Both constructors, from a native handle and from a coder, end in the empty
 * Initialize.
 */
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// Registers the class with the Objective-C runtime under this name so nib files can
    /// instantiate it.
    /// </summary>
    [Foundation.Register("ScanParametersPanelView")]
    public class ScanParametersPanelView : ElravoViewBase
    {
        // Visual Studio向けにデフォルトコンストラクタを記述
        #region Constructors

        /// <summary>
        /// Viewの初期化を行います。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public ScanParametersPanelView(System.nint handle)
            : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Viewの初期化を行います。
        /// </summary>
        /// <param name="coder">coder</param>
        [Foundation.Export("initWithCoder:")]
        public ScanParametersPanelView(Foundation.NSCoder coder)
            : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Viewの初期化を行います。
        /// </summary>
        void Initialize()
        {
        }

        #endregion                              
    }
}
