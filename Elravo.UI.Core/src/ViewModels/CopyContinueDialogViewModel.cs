/*
 * Backs a dialog that offers three choices about a copy: cancel, complete or continue. The
 * constructor stores the dialog service and sets the three display texts. Each command is created
 * on first read of its property. When run, it awaits a trace log write and then passes the choice
 * to the listener that the service returns at that moment. The text properties raise change
 * notifications, so a bound view shows any later updates.
 */
using MvvmCross.Core.ViewModels;
using Elravo.Common;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using System;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// コピー継続ダイアログビューモデルクラス
    /// </summary>
    public class CopyContinueDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// The only route to the listener. The listener is fetched on every choice rather than
        /// cached, so whichever listener the service holds when the user clicks gets the call. The
        /// constructor does not check this for null; a null service fails only when a command runs.
        /// </summary>
        private ICopyContinueDialogService copyContinueDialogService;
        /// <summary>
        /// キャンセルコマンド
        /// </summary>
        private ElravoMvxCommand cancelCommand;
        /// <summary>
        /// 完了コマンド
        /// </summary>
        private ElravoMvxCommand completeCommand;
        /// <summary>
        /// 継続コマンド
        /// </summary>
        private ElravoMvxCommand continueCommand;

        /// <summary>
        /// The texts are assigned through the public setters, so each one already raises
        /// PropertyChanged during construction.
        /// </summary>
        public CopyContinueDialogViewModel(ICopyContinueDialogService service, string title, string warningMessageTitle, string warningMessage)
        {
            this.copyContinueDialogService = service;
            Title = title;
            WarningMessageTitle = warningMessageTitle;
            WarningMessage = warningMessage;
        }

        /// <summary>
        /// キャンセルコマンド
        /// </summary>
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                // Lazy creation: the first read builds the command and later reads return the same
                // instance. A binding that reads the property more than once therefore sees one
                // stable command.
                if (this.cancelCommand == null)
                {
                    this.cancelCommand = new ElravoMvxCommand(async () =>
                    {
                        // The log write is awaited before the choice is forwarded. The listener is
                        // called only after the write finishes, and it is not called at all if the
                        // write throws.
                        await LogOutput.GetInstance().WriteAsync(
                            LogOutput.Event.TraceCommand,
                            "TraceCommand",
                            LogOutput.TypeMethodTrace,
                            null);

                        CancelProcessing();
                    });
                }
                return this.cancelCommand;
            }
        }

        /// <summary>
        /// 完了コマンド
        /// </summary>
        public ElravoMvxCommand CompleteCommand
        {
            get
            {
                if (this.completeCommand == null)
                {
                    this.completeCommand = new ElravoMvxCommand(async () =>
                    {
                        // The same trace entry as the cancel command. The entries carry no text
                        // that tells the three choices apart.
                        await LogOutput.GetInstance().WriteAsync(
                            LogOutput.Event.TraceCommand,
                            "TraceCommand",
                            LogOutput.TypeMethodTrace,
                            null);

                        CompleteProcessing();
                    });
                }
                return this.completeCommand;
            }
        }

        /// <summary>
        /// 継続コマンド
        /// </summary>
        public ElravoMvxCommand ContinueCommand
        {
            get
            {
                if (this.continueCommand == null)
                {
                    this.continueCommand = new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(
                            LogOutput.Event.TraceCommand,
                            "TraceCommand",
                            LogOutput.TypeMethodTrace,
                            null);

                        ContinueProcessing();
                    });
                }
                return this.continueCommand;
            }
        }

        /// <summary>
        /// キャンセル処理
        /// </summary>
        private void CancelProcessing()
        {
            // Calls the listener's cancel callback for this dialog, which has a dialog-specific
            // name unlike the complete and continue callbacks.
            copyContinueDialogService.GetCopyContinueListener().CopyContinueDialogCancelSelected();
        }

        /// <summary>
        /// 完了処理
        /// </summary>
        private void CompleteProcessing()
        {
            copyContinueDialogService.GetCopyContinueListener().CompleteSelected();
        }

        /// <summary>
        /// 継続処理
        /// </summary>
        private void ContinueProcessing()
        {
            copyContinueDialogService.GetCopyContinueListener().ContinueSelected();
        }

        /// <summary>
        /// タイトルテキスト
        /// </summary>
        private string title;
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
                // The lambda lets MvvmCross get the property name "Title" from the expression
                // instead of a string literal, so renaming the property keeps the notification
                // correct.
                RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// 警告メッセージタイトルテキスト
        /// </summary>
        private string warningMessageTitle;
        public string WarningMessageTitle
        {
            get
            {
                return this.warningMessageTitle;
            }

            set
            {
                this.warningMessageTitle = value;
                // Raised on every assignment, even when the new value equals the old one.
                RaisePropertyChanged(() => WarningMessageTitle);
            }
        }

        /// <summary>
        /// 警告メッセージ
        /// </summary>
        private string warningMessage;
        public string WarningMessage
        {
            get
            {
                return this.warningMessage;
            }

            set
            {
                this.warningMessage = value;
                // The change notification lets a bound view show the new warning text after
                // construction.
                RaisePropertyChanged(() => WarningMessage);
            }
        }
    }
}
