/*
 * Trims text to its first line and then to a fixed number of characters, and writes the result
 * into the held text field when it differs. The same trimming runs in both directions of a
 * binding, so text typed into the field is cut back before it reaches the view model and the field
 * is corrected at once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AppKit;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
    /// 先頭から指定された文字数を取るコンバータ
    /// </summary>
    public class StringToLimitedCharsConverter : MvxValueConverter<string, string>
    {
        private NSTextField textField;
        private int limit;

        public StringToLimitedCharsConverter(NSTextField field, int limitNumber)
        {
            this.textField = field;
            this.limit = limitNumber;
        }

        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return setString(value);
        }

        protected override string ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return setString(value);
        }

        private string setString(string value)
        {
            // The value must not be null, since IndexOfAny is called on it directly.
            string _returnValue = value;
            // 改行文字がスタートしたら改行文字で文字列を分割する
            int newlineCharPosition = value.IndexOfAny(newLineChars);
            // Whichever of \n or \r comes first ends the text: "abc\r\ndef" keeps "abc".
            if (newlineCharPosition >= 0)
            {
                _returnValue = _returnValue.Substring(0, newlineCharPosition);
            }

            // 文字数が超過していたら文字数で分割する
            if (_returnValue.Length > limit)
            {
                // With a limit of 5, "abcdefg" becomes "abcde".
                _returnValue = _returnValue.Remove(limit);
            }

            // テキストボックスに反映する
            if (!textField.StringValue.Equals(_returnValue))
            {
                // Writing only on change leaves the field untouched when it already shows the
                // trimmed text.
                textField.StringValue = _returnValue;
            }

            return _returnValue;
        }

        private static readonly char[] newLineChars = new char[] { '\n', '\r' };
    }
}
