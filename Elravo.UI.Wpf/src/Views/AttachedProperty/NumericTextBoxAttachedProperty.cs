/*
 * Turns a TextBox into a digits-only field by rewriting its text after every change. While the box
 * has focus, text-composition handlers keep one static flag that says whether an IME composition
 * is in progress, and proofreading is skipped during composition so half-typed text is not torn
 * apart. After each change the text is cleaned and written back without re-entering the handler.
 * It is then pushed to the binding source, and the caret moves back by the number of characters
 * removed.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Elravo.UI.Wpf.Views.AttachedProperty
{
    /// <summary>
    /// NumericTextBox
    /// </summary>
    public static class NumericTextBoxAttachedProperty
    {
        /// <summary>
        /// True from the start of an IME composition until it is committed or cleared. The flag is
        /// static, so one flag covers every numeric TextBox.
        /// </summary>
        private static bool isImeInput;

        public static readonly DependencyProperty IsNumericTextBoxPropertyProperty =
            DependencyProperty.RegisterAttached("IsNumericTextBox", typeof(bool), typeof(NumericTextBoxAttachedProperty),
                new PropertyMetadata(false, IsNumericTextBoxChanged));

        [AttachedPropertyBrowsableForType(typeof(TextBox))]
        public static bool GetIsNumericTextBox(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsNumericTextBoxPropertyProperty);
        }

        public static void SetIsNumericTextBox(DependencyObject obj, bool value)
        {
            obj.SetValue(IsNumericTextBoxPropertyProperty, value);
        }

        /// <summary>
        /// Senders that are not a TextBox are ignored.
        /// </summary>
        private static void IsNumericTextBoxChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is TextBox textBox))
            {
                return;
            }

            if ((bool)e.NewValue)
            {
                textBox.GotFocus += AddTextCompositionManagerHandler;
                textBox.LostFocus += RemoveTextCompositionManagerHandler;
                textBox.TextChanged += TextChangedProofreadCopy;
            }
            else
            {
                textBox.GotFocus -= AddTextCompositionManagerHandler;
                textBox.LostFocus -= RemoveTextCompositionManagerHandler;
                textBox.TextChanged -= TextChangedProofreadCopy;
            }
        }

        /// <summary>
        /// These handlers are attached on focus and removed when focus is lost, so only the focused
        /// box updates the shared flag.
        /// </summary>
        private static void AddTextCompositionManagerHandler(object sender, RoutedEventArgs e)
        {
            TextCompositionManager.AddPreviewTextInputHandler(sender as TextBox, OnPreviewTextInput);
            TextCompositionManager.AddPreviewTextInputStartHandler(sender as TextBox, OnPreviewTextInputStart);
            TextCompositionManager.AddPreviewTextInputUpdateHandler(sender as TextBox, OnPreviewTextInputUpdate);
        }

        private static void RemoveTextCompositionManagerHandler(object sender, RoutedEventArgs e)
        {
            TextCompositionManager.RemovePreviewTextInputHandler(sender as TextBox, OnPreviewTextInput);
            TextCompositionManager.RemovePreviewTextInputStartHandler(sender as TextBox, OnPreviewTextInputStart);
            TextCompositionManager.RemovePreviewTextInputUpdateHandler(sender as TextBox, OnPreviewTextInputUpdate);
        }

        private static void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            isImeInput = false;
        }

        private static void OnPreviewTextInputStart(object sender, TextCompositionEventArgs e)
        {
            isImeInput = true;
        }

        private static void OnPreviewTextInputUpdate(object sender, TextCompositionEventArgs e)
        {
            // An empty composition string means the composition was cleared, so proofreading
            // resumes.
            if (e.TextComposition.CompositionText.Length == 0)
            {
                isImeInput = false;
            }
        }

        private static void TextChangedProofreadCopy(object sender, TextChangedEventArgs args)
        {
            if (isImeInput)
            {
                return;
            }
            var target = sender as TextBox;
            if (target == null)
            {
                return;
            }
            var selectPosition = target.SelectionStart;
            var text = target.Text;

            // Removes every non-digit and then the leading zeros, and an empty result becomes "0".
            // Example: "a012b3" with the caret at 6 becomes "123", deleteText is 6 - 3 = 3, and
            // the caret moves to 3. Clearing the box gives "0" and a deleteText of -1, so the
            // caret moves one place right.
            text = Regex.Replace(text, @"[^0-9]", "");
            text = Regex.Replace(text, @"^0+", "");
            if (text.Equals(string.Empty))
            {
                text = "0";
            }
            var deleteText = target.Text.Length - text.Length;
            SetText(target, text);
            // Expects Text to be data-bound, because the binding expression is used directly to
            // push the cleaned value to the source.
            target.GetBindingExpression(TextBox.TextProperty).UpdateSource();

            // Clamped at zero for the case where more characters were removed than stood before
            // the caret.
            target.SelectionStart = Math.Max(0, selectPosition - deleteText);
        }

        /// <summary>
        /// Unsubscribing around the assignment stops the write from raising
        /// TextChangedProofreadCopy again.
        /// </summary>
        private static void SetText(TextBox textBox, string resultText)
        {
            textBox.TextChanged -= TextChangedProofreadCopy;
            textBox.Text = resultText;
            textBox.TextChanged += TextChangedProofreadCopy;
        }
    }
}
