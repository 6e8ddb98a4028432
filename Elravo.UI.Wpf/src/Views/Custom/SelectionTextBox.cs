/*
 * A TextBox that copies its selection into two bindable dependency properties and applies values
 * set on them back to the selection. SelectionChanged copies the selection out, and the property
 * callbacks copy values in. The isChangedFromUI flag keeps an outward copy from being applied
 * back. Text that changes while the box lacks focus makes it take focus and select everything.
 */
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Custom
{
    public class SelectionTextBox : TextBox
    {
        /// <summary>
        /// Both properties default to 0, and their callbacks move the real selection when a value
        /// is set from outside, such as by a binding.
        /// </summary>
        public static readonly DependencyProperty TextSelectionStartProperty = DependencyProperty.Register("TextSelectionStart",
            typeof(int), typeof(SelectionTextBox), new PropertyMetadata(0, OnSelectionStartChanged));
        public static readonly DependencyProperty TextSelectionLengthProperty = DependencyProperty.Register("TextSelectionLength",
            typeof(int), typeof(SelectionTextBox), new PropertyMetadata(0, OnSelectionLengthChanged));

        /// <summary>
        /// True while OnSelectionChanged copies the selection outward, so the property callbacks
        /// then skip reassigning SelectionStart and SelectionLength.
        /// </summary>
        private bool isChangedFromUI;
        private bool isFirstUpdate = true;
        public SelectionTextBox()
        {
            this.SelectionChanged += OnSelectionChanged;
            this.TextChanged += OnTextChanged;
        }
        public int TextSelectionStart
        {
            get { return (int)GetValue(TextSelectionStartProperty); }
            set { SetValue(TextSelectionStartProperty, value); }
        }

        public int TextSelectionLength
        {
            get { return (int)GetValue(TextSelectionLengthProperty); }
            set { SetValue(TextSelectionLengthProperty, value); }
        }

        private static void OnSelectionStartChanged(
           DependencyObject sender,
           DependencyPropertyChangedEventArgs e)
        {
            SelectionTextBox selectionTextBox = sender as SelectionTextBox;
            if (!selectionTextBox.isChangedFromUI)
            {
                selectionTextBox.SelectionStart = (int)e.NewValue;
            }
        }

        private static void OnSelectionLengthChanged(
           DependencyObject sender,
           DependencyPropertyChangedEventArgs e)
        {
            SelectionTextBox selectionTextBox = sender as SelectionTextBox;
            if (!selectionTextBox.isChangedFromUI)
            {
                selectionTextBox.SelectionLength = (int)e.NewValue;
            }
        }


        private void OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            isChangedFromUI = true;
            TextSelectionStart = SelectionStart;
            TextSelectionLength = SelectionLength;
            // On the first selection change the method returns before clearing isChangedFromUI.
            // Until the next SelectionChanged finishes, values set on the two properties are
            // stored but do not move the selection.
            if (isFirstUpdate)
            {
                isFirstUpdate = false;
                return;
            }
            isChangedFromUI = false;

        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!IsFocused)
            {
                // When text is set while another control has focus, the box takes focus. SelectAll
                // then raises SelectionChanged, so the properties report start 0 and the full text
                // length.
                Focus();
                SelectAll();
            }
        }
    }
}
