/*
 * Shortens a string to at most N UTF-8 bytes, with N taken from the ConverterParameter. When a cut
 * would split a multibyte character, it moves back to that character's first byte. It then appends
 * "...", so a shortened result is N bytes or fewer plus three. Text already within the limit is
 * returned unchanged.
 */
using System;
using System.Text;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views.Converters
{
    /// <summary>
    /// 指定バイト数で文字列を切り出すConverter
    /// </summary>
    public class TextByteLimitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value or a null parameter gives an empty string rather than an exception.
            if (value == null || parameter == null)
            {
                return string.Empty;
            }

            // The parameter must be a string holding an integer; otherwise int.Parse throws.
            int byteLimit = int.Parse(parameter as string);

            // The value must be a string, since the byte conversion below works on this result.
            string textValue = value as string;


            //byte配列変換
            var byteValue = Encoding.UTF8.GetBytes(textValue);


            //バイト数がオーバーしていたら切る
            if (byteValue.Length > byteLimit)
            {
                byte[] cutByteValue = new byte[byteLimit];

                //マルチバイト取得
                for (int i = byteLimit - 1; i >= 0; i--)
                {
                    byte targetByte = byteValue[i];

                    //文字バイト数
                    int multibyteNum;
                    //11110xxx:4byte
                    if ((targetByte & 0xF0) == 0xF0)
                    {
                        multibyteNum = 4;
                    }
                    //1110xxxx:3byte
                    else if ((targetByte & 0xE0) == 0xE0)
                    {
                        multibyteNum = 3;
                    }
                    //110xxxxx:2byte
                    else if ((targetByte & 0xC0) == 0xC0)
                    {
                        multibyteNum = 2;
                    }
                    //10xxxxxx:途中
                    else if ((targetByte & 0x80) == 0x80)
                    {
                        continue;
                    }
                    //0xxxxxxx:1byte
                    else
                    {
                        multibyteNum = 1;
                    }

                    //文字が収まるので切らない
                    if (byteLimit - i >= multibyteNum)
                    {
                        break;
                    }

                    //途中の文字を切る
                    byteLimit = i;
                    break;
                }

                //取り出したバイトを配列にコピー
                Array.Copy(byteValue, cutByteValue, byteLimit);

                //末尾に省略記号追加
                return Encoding.UTF8.GetString(cutByteValue, 0, byteLimit) + "...";
            }
            else
            {
                return textValue;
            }
        }

        /// <summary>
        /// Throws, so bindings using this converter must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
