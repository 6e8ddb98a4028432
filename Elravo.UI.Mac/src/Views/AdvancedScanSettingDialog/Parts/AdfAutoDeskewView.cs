/*
 * Declares AdfAutoDeskewView, an NSView subclass registered under that name for nib loading; both
 * native constructors call an Initialize hook that is empty.
 */
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    [Register("AdfAutoDeskewView")]
    public partial class AdfAutoDeskewView : NSView
    {
        public AdfAutoDeskewView(NativeHandle handle) : base(handle) => Initialize();

        [Export("initWithCoder:")]
        public AdfAutoDeskewView(NSCoder coder) : base(coder) => Initialize();

        void Initialize()
        {
        }
    }
}
