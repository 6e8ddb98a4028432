/*
 * Text field for a scale value that rewrites its text on every edit to at most three digits
 * without leading zeros, keeping the cursor after the digits just typed. A private delegate does
 * the rewriting in Changed and then raises ChangedEventHandler on the field. When editing ends,
 * the delegate clamps the value to the range 25 to 400 and substitutes 25 for an empty field. The
 * delegate reaches the field through a WeakReference, so it does not keep the field alive, and the
 * event is skipped once the field is gone.
 */
using System;
using AppKit;
using Foundation;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.Custom
{
    [Register("ScaleIntegerOnlyTextField")]
    public class ScaleIntegerOnlyTextField : NSTextField
    {
        /// <summary>
        /// Raised after each rewrite made by the delegate's Changed, with the rewritten text
        /// already in place.
        /// </summary>
        public EventHandler ChangedEventHandler = null;

        public ScaleIntegerOnlyTextField(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        public ScaleIntegerOnlyTextField(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Both constructors install the delegate, so input is filtered whether the field is
            // created from code or from a nib.
            Delegate = new ScaleIntegerOnlytextFieldDelegate(new WeakReference<ScaleIntegerOnlyTextField>(this));
        }

        private void InvokeEvent()
        {
            ChangedEventHandler?.Invoke(this, new EventArgs());
        }

        private class ScaleIntegerOnlytextFieldDelegate : NSTextFieldDelegate
        {
            private readonly WeakReference<ScaleIntegerOnlyTextField> refScaleIntegerOnlytextField;

            public ScaleIntegerOnlytextFieldDelegate(WeakReference<ScaleIntegerOnlyTextField> refScaleIntegerOnlytextField)
            {
                this.refScaleIntegerOnlytextField = refScaleIntegerOnlytextField;
            }

            public override void Changed(NSNotification notification)
            {
                NSTextField textField = notification.Object as NSTextField;
                NSTextView textView = GetTextViewFromNotification(notification);
                if (textField == null || textView == null)
                {
                    return;
                }

                // The text before the cursor holds what was just typed; the part after the cursor
                // is kept, and the typed digits are reinserted in front of it.
                int cursorPos = (int)textView.SelectedRange.Location;
                //数値のみの文字列(全角から半角、-を除く)
                string numberOnly = textView.Value[..cursorPos].ToNumberOnlyString();
                string addAfter = textView.Value[cursorPos..];

                // count is both the insert index and the number of typed digits accepted, and
                // insertPosition tracks it as the new cursor location.
                NSRange insertPosition = new(0, 0);
                int count = 0;
                // Example: with "123" in the field, typing "4" at the end gives numberOnly "1234".
                // After three digits the length check stops the loop, leaving "123" with the
                // cursor at 3.
                foreach (char c in numberOnly)
                {
                    //3文字以上を防ぐ
                    if (addAfter.Length == 3)
                    {
                        break;
                    }

                    //0が一文字目にある以外は0以外は追加する
                    if (c != '0' || count != 0)
                    {
                        addAfter = addAfter.Insert(count, c.ToString());
                        if (addAfter[0] == '0' && count != 0)
                        {
                            addAfter = addAfter[1..];
                        }
                        else
                        {
                            count++;
                            insertPosition.Location++;
                        }
                    }
                }

                // Clearing the field, or typing only zeros into an empty one, puts 25 back with
                // the cursor after its first digit.
                if (addAfter.Length == 0)
                {
                    addAfter = "25";
                    insertPosition = new NSRange(1, 0);
                }

                // Writing StringValue replaces the editor's text, so the cursor is restored
                // afterwards from insertPosition.
                textField.StringValue = addAfter;
                textView.SelectedRange = insertPosition;
                if (refScaleIntegerOnlytextField.TryGetTarget(out ScaleIntegerOnlyTextField target))
                {
                    target.InvokeEvent();
                }
            }

            /// <summary>
            /// Runs when editing ends and always lets it end, after clamping: empty becomes 25,
            /// "450" becomes 400 and "7" becomes 25.
            /// </summary>
            public override bool TextShouldEndEditing(NSControl control, NSText fieldEditor)
            {
                if (fieldEditor.Value.Length == 0)
                {
                    fieldEditor.Value = "25";
                }

                if (Convert.ToInt32(fieldEditor.Value) > 400)
                {
                    fieldEditor.Value = "400";
                }

                if (Convert.ToInt32(fieldEditor.Value) < 25)
                {
                    fieldEditor.Value = "25";
                }

                return true;
            }

            /// <summary>
            /// note:TextField中の文字を編集すると、NSTextView(のインスタンス)とNSTextFieldが渡されるので、NSTextViewだけ取り出す
            /// </summary>
            /// <param name="notification">通知オブジェクト</param>
            /// <returns>NSTextViewオブジェクト</returns>
            private NSTextView GetTextViewFromNotification(NSNotification notification)
            {
                // Takes the first NSTextView found among the user info values, or null when there
                // is none, in which case Changed does nothing.
                NSTextView editing = null;
                foreach (NSObject child in notification.UserInfo.Values)
                {
                    if (child is NSTextView)
                    {
                        editing = child as NSTextView;
                        break;
                    }
                }

                return editing;
            }
        }
    }
}
