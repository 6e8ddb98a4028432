using System;

using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// 裏写りの除去View
    /// </summary>
    [Register("RemoveBleedThroughView")]
    public class RemoveBleedThroughView : ElravoViewBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RemoveBleedThroughView(IntPtr handle) : base(handle)
        {
            // Note: this .ctor should not contain any initialization logic.
            Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [Export("initWithCoder:")]
        public RemoveBleedThroughView(NSCoder coder) : base(coder)
        {
            // Note: this .ctor should not contain any initialization logic.
            Initialize();
        }

        /// <summary>
        /// 各コントロールの初期化
        /// </summary>
        void Initialize()
        {
        }
    }
}
