/*
 * Turns a directory object into the text shown for it. Null gives an empty string, an empty path
 * gives a localized not-selected message, and any other path gives the name macOS displays for it,
 * which NSFileManager can localize. The static method gives other code the same text outside a
 * binding.
 */
using System;
using System.Globalization;
using Foundation;
using MvvmCross.Platform.Converters;
using Elravo.UI.Core.Services;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Views.Converters
{
    public class DirectoryPathToLocalizedDirectoryNameCoverter : MvxValueConverter<IDirectory, string>
    {
        protected override string Convert(IDirectory value, Type targetType, object parameter, CultureInfo culture)
        {
            return GetLocalizedDirectoryName(value);
        }

        /// <summary>
        /// メンバ
        /// </summary>
        /// <returns>ローカライズ済みのフォルダ名</returns>
        /// <param name="dir">フォルダ．</param>
        public static string GetLocalizedDirectoryName(IDirectory dir)
        {
            string _returnVal = string.Empty;
            if (dir != null)
            {
                // Only an exactly empty path counts as unselected; a path made of spaces still
                // goes to the file manager.
                if (dir.Path == string.Empty)
                {
                    _returnVal = Strings.DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE;
                }
                else
                {
                    _returnVal = new NSFileManager().DisplayName(dir.Path);
                }
            }
            return _returnVal;
        }
    }
}
