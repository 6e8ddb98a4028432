/*
 * Declares the view class registered as CopyContinueDialogView, which forwards its native and
 * coder constructors to ElravoViewBase and runs an empty Initialize.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("CopyContinueDialogView")]
    public class CopyContinueDialogView : ElravoViewBase
    {
        public CopyContinueDialogView (NativeHandle handle) : base (handle)
        {
            Initialize();
        }

        [Export ("initWithCoder:")]
        public CopyContinueDialogView (NSCoder coder) : base (coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
