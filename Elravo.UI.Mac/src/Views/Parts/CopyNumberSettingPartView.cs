/*
 * Registers CopyNumberSettingPartView with the Objective-C runtime as an ElravoViewBase subclass,
 * creatable from a native handle or unarchived from a nib. Its Initialize and
 * ReleaseDesignerOutlets bodies are empty.
 */
namespace Elravo.UI.Mac.Views.Parts
{
    using Foundation;
    using ObjCRuntime;
    using Elravo.UI.Mac.Views.Base;

    [Register("CopyNumberSettingPartView")]
    public class CopyNumberSettingPartView : ElravoViewBase
    {
        /// <summary>
        /// Supply empty Constructor.
        /// </summary>
        public CopyNumberSettingPartView(NativeHandle handle) : base(handle) => this.Initialize();
        [Export("initWithCoder:")]
        public CopyNumberSettingPartView(NSCoder coder) : base(coder) => this.Initialize();

        void Initialize()
        {
        }

        void ReleaseDesignerOutlets()
        {
        }
    }
}
