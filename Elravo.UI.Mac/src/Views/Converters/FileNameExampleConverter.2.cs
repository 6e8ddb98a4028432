/*
 * Builds file name example text from the localized example label, the shared colon-and-space
 * separator and then the value; a null value leaves just the label and separator.
 */
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using Elravo.UI.Mac.Utils;
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    public class FileNameExampleConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return Strings.SCN_FILE_NAME_EXAMPLE + StringUtil.ColonAndSpace + value;
        }
    }
}
