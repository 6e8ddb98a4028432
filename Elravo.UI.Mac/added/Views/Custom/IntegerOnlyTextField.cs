// Missing from the first commit; written from its callers (copy count and split page/file counts) after its sibling ScaleIntegerOnlyTextField.
using System;
using System.Linq;
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// A text field that keeps only the digits typed into it and raises ChangedEventHandler after each edit.
    /// </summary>
    [Register("IntegerOnlyTextField")]
    public class IntegerOnlyTextField : NSTextField
    {
        /// <summary>
        /// Raised after each edit, once the text holds digits only.
        /// </summary>
        public EventHandler ChangedEventHandler = null;

        public IntegerOnlyTextField(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public IntegerOnlyTextField(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {
            Delegate = new IntegerOnlyTextFieldDelegate(new WeakReference<IntegerOnlyTextField>(this));
        }

        private class IntegerOnlyTextFieldDelegate : NSTextFieldDelegate
        {
            private readonly WeakReference<IntegerOnlyTextField> refTextField;

            public IntegerOnlyTextFieldDelegate(WeakReference<IntegerOnlyTextField> refTextField)
            {
                this.refTextField = refTextField;
            }

            public override void Changed(NSNotification notification)
            {
                if (!refTextField.TryGetTarget(out IntegerOnlyTextField textField))
                {
                    return;
                }

                string digits = new string(textField.StringValue.Where(char.IsAsciiDigit).ToArray());
                if (digits != textField.StringValue)
                {
                    textField.StringValue = digits;
                }

                textField.ChangedEventHandler?.Invoke(textField, EventArgs.Empty);
            }
        }
    }
}
