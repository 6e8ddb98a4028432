using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// Derives from NSView directly, not ElravoViewBase, and is registered by name for nib loading.
    /// </summary>
    [Register("CardSlotPlasticCardSettingView")]
    public class CardSlotPlasticCardSettingView : NSView
    {
        public CardSlotPlasticCardSettingView(NativeHandle handle) : base(handle) { Initialize(); }
        [Export("initWithCoder:")]
        public CardSlotPlasticCardSettingView(NSCoder coder) : base(coder) { Initialize(); }
        private void Initialize() { }
    }
}
