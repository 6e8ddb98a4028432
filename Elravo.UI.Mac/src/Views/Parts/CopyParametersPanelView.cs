/*
 * Registers CopyParametersPanelView with the Objective-C runtime so nibs can create it, from a
 * native handle or by unarchiving; its own code adds nothing to ElravoViewBase.
 */
namespace Elravo.UI.Mac.Views.Parts
{
    using Foundation;
    using ObjCRuntime;
    using Elravo.UI.Mac.Views.Base;

    [Register("CopyParametersPanelView")]
    public class CopyParametersPanelView : ElravoViewBase
    {
        /// <summary>
        /// Supply empty Constructor.
        /// </summary>
        public CopyParametersPanelView(NativeHandle handle) : base(handle) => this.Initialize();
        [Export("initWithCoder:")]
        public CopyParametersPanelView(NSCoder coder) : base(coder) => this.Initialize();

        void Initialize()
        {
        }
    }
}
