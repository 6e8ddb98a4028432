/*
 * Holds the data for a help dialog: a title, a message, an icon pack URI picked from a Windows
 * Forms MessageBoxIcon, and an OK command that closes the window it is given. The constructor sets
 * every value once and the properties are get-only, so the view sees fixed content.
 */
using System;
using System.Windows;
using System.Windows.Input;

using System.Windows.Forms;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Help dialog model; any icon other than Information shows the alert image.
    /// </summary>
    class RequestHelpViewModel
    {
        /// <summary>
        /// Each image path is this folder URI plus a file name, and it points into the
        /// Elravo.UI.Wpf.Resources assembly rather than the application's own resources.
        /// </summary>
        private const string _imgDir = "pack://application:,,,/Elravo.UI.Wpf.Resources;component/Resources/Image/16_Popup/png/";
        private const string _INFO_IMG_NAME = "dialog_infomation.png";
        private const string _ALART_IMG_NAME = "dialog_alart.png";

        private TipsCommand _OkCommand;
        
        /// <summary>
        /// 説明用の問題文。
        /// </summary>
        public string TitleText { get; }

        /// <summary>
        /// 説明用の問題文。
        /// </summary>
        public string MessageText { get; }

        /// <summary>
        /// アイコンファイル名。
        /// </summary>
        public string ImgSource { get; }

        public ICommand OkCommand
        {
            get
            {
                // Created on first read, and the same instance is returned on every later read.
                if (_OkCommand == null)
                {
                    _OkCommand = new TipsCommand();
                }
                return _OkCommand;
            }
        }

        public RequestHelpViewModel(string pTitle, string pMessage, MessageBoxIcon pIconType)
        {
            TitleText = pTitle;
            MessageText = pMessage;
            //アイコンタイプによって表示する画像を切り替え
            string iconFileName = _imgDir;
            // Every branch assigns iconFileName, so ImgSource never gets the bare folder path.
            // Asterisk shares the numeric value of Information and gets the information image,
            // while Warning gets _imgDir + dialog_alart.png.
            switch (pIconType)
            {
                case MessageBoxIcon.Information:
                    iconFileName = _imgDir + _INFO_IMG_NAME;
                    break;
                case MessageBoxIcon.Error:
                    iconFileName = _imgDir + _ALART_IMG_NAME;
                    break;
                default:
                    iconFileName = _imgDir + _ALART_IMG_NAME;
                    break;
            }
            ImgSource = iconFileName;
        }


        public class TipsCommand : ICommand
        {
            /// <summary>
            /// CanExecute never changes, so handlers are never stored or raised.
            /// </summary>
            public event EventHandler? CanExecuteChanged
            {
                add { }
                remove { }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            /// <summary>
            /// Closes the window passed as the command parameter; any other parameter does nothing.
            /// </summary>
            public void Execute(object parameter)
            {
                // The view has to pass its Window as CommandParameter, or the click does nothing.
                if (parameter is Window window)
                {
                    window.Close();
                }
            }
        }
    }
}
