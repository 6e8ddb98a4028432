/*
 * Backs the FTP server settings dialog. It copies the stored FtpServerSetting from the settings
 * container into bindable properties, decrypting the password, and writes them back encrypted
 * through UpdateCurrentSetting at the end of initialization, before each connection check and on
 * OK. The connection check runs on a background task while a progress dialog is shown. The task
 * closes that dialog, and the progress dialog's cancel callback stops the check through the shared
 * cancellationSource. Lost-focus commands reset the port and timeouts to defaults, and a messenger
 * subscription clears the credentials.
 */
using System;
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.Libraries.Common.FTP;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Descriptor.Element;
using System.Threading;
using Elravo.Common.Error;
using System.Threading.Tasks;
using System.Collections.Generic;
using Elravo.Libraries.Common.Util;
using FileType = Elravo.UI.Core.ValueObjects.FileType;
using DisplayStringResourceKey = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
    /// <summary>
    /// FTPサーバー保存設定
    /// </summary>
    public class FTPServerSettingViewModel : FileActionSettingViewModelBase, IMessageDialogListener, IProgressDialogListener
    {
        /// <summary>
        /// Resolved in InitializeViewModel rather than injected, so it is usable by the time the
        /// verify and success dialogs need display strings.
        /// </summary>
        IDisplayStringService displayStringService;
        /// <summary>
        /// This is the settings dialog itself, which OK and Cancel close; it is separate from the
        /// message dialog passed to MessageDialogButtonSelected.
        /// </summary>
        IOpenFTPServerSettingDialogService dialogService;
        /// <summary>
        /// 進捗画面サービスを取得する
        /// </summary>
        IProgressDialogService progressDialogService = Mvx.Resolve<IProgressDialogService>();
        /// <summary>
        /// キャンセルトークン
        /// </summary>
        private CancellationTokenSource cancellationSource;

        /// <summary>
        /// サブスクライブトークン
        /// </summary>
        private MvxSubscriptionToken messagetoken;

        /// <summary>
        /// FTP設定画面 FTPアドレス
        /// </summary>
        private string address;
        /// <summary>
        /// Each property setter here raises a change notification only when the value actually
        /// differs, so assigning the same value again does not refresh the view.
        /// </summary>
        public string Address
        {
            get { return address; }
            set
            {
                if (address != value)
                {
                    address = value;
                    RaisePropertyChanged(() => Address);
                }
            }
        }
        /// <summary>
        /// FTP設定画面 FTP通信ポート
        /// </summary>
        private int port;
        public int Port
        {
            get { return port; }
            set
            {
                if (port != value)
                {
                    port = value;
                    RaisePropertyChanged(() => Port);
                }
            }
        }
        /// <summary>
        /// FTP設定画面 FTPサービス利用可否に紐づくプロパティ
        /// </summary>
        private bool shouldUseFTP;
        public bool ShouldUseFTP
        {
            get { return shouldUseFTP; }
            set
            {
                if (shouldUseFTP != value)
                {
                    shouldUseFTP = value;
                    RaisePropertyChanged(() => ShouldUseFTP);
                }
            }
        }
        /// <summary>
        /// FTP設定画面 SSL利用可否に紐づくプロパティ
        /// </summary>
        private bool shouldUseSsl;
        public bool ShouldUseSsl
        {
            get { return shouldUseSsl; }
            set
            {
                if (shouldUseSsl != value)
                {
                    shouldUseSsl = value;
                    RaisePropertyChanged(() => ShouldUseSsl);
                }
            }
        }
        /// <summary>
        /// FTP設定画面 ユーザー名
        /// </summary>
        private string userName;
        public string UserName
        {
            get { return userName; }
            set
            {
                if (userName != value)
                {
                    userName = value;
                    RaisePropertyChanged(() => UserName);
                }
            }
        }
        /// <summary>
        /// FTP設定画面パスワード
        /// </summary>
        private string password;
        public string Password
        {
            get { return password; }
            set
            {
                if (password != value)
                {
                    password = value;
                    RaisePropertyChanged(() => Password);
                    // Any real change to the password shows the visibility toggle, and this setter
                    // never hides it again; only InitializeViewModel sets the flag back to false.
                    if (!ShouldShowToggleBtn)
                    {
                        ShouldShowToggleBtn = true;
                        RaisePropertyChanged(() => ShouldShowToggleBtn);
                    }
                }
            }
        }

        /// <summary>
        ///　FTP設定画面 FTPサービスタイムアウト利用可否に紐づくプロパティ
        /// </summary>
        private bool shouldUseTimeoutSetting;
        public bool ShouldUseTimeoutSetting
        {
            get { return shouldUseTimeoutSetting; }
            set
            {
                if (shouldUseTimeoutSetting != value)
                {
                    shouldUseTimeoutSetting = value;
                    RaisePropertyChanged(() => ShouldUseTimeoutSetting);
                }
            }
        }

        /// <summary>
        /// FTP設定画面 FTP通信時間
        /// </summary>
        private int connectTimeout;
        public int ConnectTimeout
        {
            get { return connectTimeout; }
            set
            {
                if (connectTimeout != value)
                {
                    connectTimeout = value;
                    RaisePropertyChanged(() => ConnectTimeout);
                }
            }
        }

        /// <summary>
        ///　 FTP設定画面 ファイルアップロード最大時間
        /// </summary>
        private int uploadTimeout;
        public int UploadTimeout
        {
            get { return uploadTimeout; }
            set
            {
                if (uploadTimeout != value)
                {
                    uploadTimeout = value;
                    RaisePropertyChanged(() => UploadTimeout);
                }
            }
        }

        /// <summary>
        /// FTP設定画面 パスワード入力表示/非表示ボタン表示フラグ
        /// </summary>
        public bool ShouldShowToggleBtn
        { get; set; }

        /// <summary>
        /// 21 is the standard FTP control port, and PortLostFocusCommand falls back to it.
        /// </summary>
        int DEFAULT_PORT_VALUE = 21;
        /// <summary>
        /// ConnectTimeoutLostFocusCommand and UploadTimeoutLostFocusCommand both fall back to this
        /// value.
        /// </summary>
        int DEFAULT_TIMEOUT_VALUE = 60;

        /// <summary>
        /// FTP設定画面VMのコンストラクタ
        /// </summary>
        /// <param name="dialogService">FTP設定画面のサービス</param>
        /// <param name="settingContainer">ファイルアクション設定</param>
        /// <param name="fileSaveSettingViewModel">ファイル保存設定VM</param>
        public FTPServerSettingViewModel(IOpenFTPServerSettingDialogService dialogService, FileActionSettingContainer settingContainer, FileSaveSettingViewModel fileSaveSettingViewModel) : base(settingContainer, fileSaveSettingViewModel)
        {
            this.dialogService = dialogService;
            InitializeViewModel(settingContainer);
            // The token is kept in a field because an MvvmCross messenger subscription lasts only
            // while its token is still referenced.
            messagetoken = Mvx.Resolve<IMvxMessenger>().Subscribe<CustomPasswordBoxMessage>(CutomPasswordboxMessageHandle);
        }
        /// <summary>
        /// ビューモデル初期化
        /// </summary>
        void InitializeViewModel(FileActionSettingContainer settingContainer)
        {
            var encryptionService = RDI.Resolve<IEncryptionService>();
            displayStringService = Mvx.Resolve<IDisplayStringService>();
            // A null address becomes an empty string, so the bound text and the builder in
            // UpdateCurrentSetting never receive null.
            Address = settingContainer.FileActionSetting.FtpServerSetting.FtpAddress ?? string.Empty;
            Port = settingContainer.FileActionSetting.FtpServerSetting.FtpPort;
            // Only the FTP service type maps to true. Any other stored value becomes false, and
            // UpdateCurrentSetting then writes false back as SFTP.
            ShouldUseFTP = settingContainer.FileActionSetting.FtpServerSetting.FtpServiceType == FtpServerSetting.Types.FtpServiceType.FTP;
            ShouldUseSsl = settingContainer.FileActionSetting.FtpServerSetting.FtpShouldUseSsl;
            UserName = settingContainer.FileActionSetting.FtpServerSetting.FtpUserName ?? string.Empty;
            // An empty stored password skips Decrypt entirely; otherwise the encrypted bytes are
            // decrypted into the plain text bound to the password box.
            Password = settingContainer.FileActionSetting.FtpServerSetting.FtpPassword.IsEmpty ? string.Empty : encryptionService.Decrypt(settingContainer.FileActionSetting.FtpServerSetting.FtpPassword.ToByteArray());
            ShouldUseTimeoutSetting = settingContainer.FileActionSetting.FtpServerSetting.FtpShouldUseTimeoutSetting;
            ConnectTimeout = settingContainer.FileActionSetting.FtpServerSetting.FtpConnectTimeout;
            UploadTimeout = settingContainer.FileActionSetting.FtpServerSetting.FtpUploadTimeout;
            // This writes the loaded values straight back in their normalized form, for example a
            // null address stored as an empty string and the password re-encrypted.
            UpdateCurrentSetting();
            // This runs after the Password setter has already forced the flag to true. For
            // example, a stored password "abc" sets the flag true in the setter, and this line
            // turns it false, so the toggle only appears once the user edits the password. A
            // stored empty password leaves the flag true.
            ShouldShowToggleBtn = string.IsNullOrEmpty(Password);
        }

        /// <summary>
        /// 現在のユーザー保存設定を更新する
        /// </summary>
        void UpdateCurrentSetting()
        {
            var encryptionService = RDI.Resolve<IEncryptionService>();
            // Every field is rebuilt from the current property values, and the password is
            // encrypted even when it is empty, so the container never holds plain text.
            FtpServerSetting ftpSetting = FtpServerSetting.CreateBuilder()
                                                .SetFtpAddress(Address)
                                                .SetFtpPort(Port)
                                                .SetFtpServiceType(ShouldUseFTP ? FtpServerSetting.Types.FtpServiceType.FTP : FtpServerSetting.Types.FtpServiceType.SFTP)
                                                .SetFtpShouldUseSsl(ShouldUseSsl).SetFtpUserName(UserName)
                                                .SetFtpPassword(ByteString.CopyFrom(encryptionService.Encrypt(Password)))
                                                .SetFtpShouldUseTimeoutSetting(ShouldUseTimeoutSetting)
                                                .SetFtpConnectTimeout(ConnectTimeout)
                                                .SetFtpUploadTimeout(UploadTimeout)
                                                .Build();
            // VerifyConnection reads the setting back from the container, so this write must
            // happen before the FTPServiceProvider is created.
            SettingContainer.UpdateFileActionSettingFTPServerSetting(ftpSetting);
        }
        /// <summary>
        /// CustomPasswordBoxからの通知処理
        /// フィールドのクリア
        /// </summary>
        void CutomPasswordboxMessageHandle(CustomPasswordBoxMessage message)
        {
            // Assigning an empty password also goes through the Password setter, which shows the
            // toggle button if it was hidden.
            UserName = string.Empty;
            Password = string.Empty;
        }

        /// <summary>
        /// The getter below creates this command once and caches it here, so every binding receives
        /// the same instance.
        /// </summary>
        ElravoMvxCommand verifyConnectionCommand;
        /// <summary>
        /// 「接続確認」ボタン押下処理
        /// </summary>
        public ElravoMvxCommand VerifyConnectionCommand
        {
            get
            {
                var result = verifyConnectionCommand ?? new ElravoMvxCommand(
                     () =>
                     {
                         // The log write is started and not awaited, so it does not delay the
                         // connection check.
                         LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);

                        // VerifyConnection runs synchronously on the calling thread and returns
                        // true only when the error code is SaveSuccessed. It shows its own error
                        // dialog on failure, so this branch handles only the success dialog.
                        if(VerifyConnection())
                        {
                            // This local variable shadows the dialogService field, so the success
                            // message never closes the settings dialog.
                            var dialogService = Mvx.Resolve<IMessageDialogService>();
                            MessageDialogButton okButton = new MessageDialogButton
                            {
                                Title = displayStringService.GetString(nameof(DisplayStringResourceKey.APP_OK_FUNCTION))
                            };
                            // Passing this as the listener routes the OK button to
                            // MessageDialogButtonSelected, which dismisses the message dialog.
                            InvokeOnMainThread(() =>
                            {
                               dialogService.Show(this, MessageDialogType.Alert, displayStringService.GetString(nameof(DisplayStringResourceKey.APP_CONNECT_SUCCEED_TITLE)), displayStringService.GetString(nameof(DisplayStringResourceKey.APP_CONNECT_SUCCEED_MESSAGE)), new List<MessageDialogButton>() { okButton });
                            });
                        }
                     });
                verifyConnectionCommand = result;
                return result;
            }
        }

        /// <summary>
        /// FTPサーバ接続確認を行う
        /// </summary>
        /// <returns>
        /// 接続成功  ：true
        /// 接続失敗／接続タイムアウト:false
        /// </returns>
        private bool VerifyConnection()
        {
            bool result = false;
            // A fresh source is created for every check; CancelSelected cancels whichever source
            // is current.
            cancellationSource = new CancellationTokenSource();

            // The value stays None until the background task assigns it. None is not
            // SaveSuccessed, so it leads to the failure branch.
            var errorCode = ElravoCoreErrorCode.None;

            Task waitingTask = Task.Run(async () =>
            {
                // The current form values, including unsaved edits, are written to the container
                // first so the check uses them. This also means that a later Cancel does not undo
                // them.
                UpdateCurrentSetting();

                // The flag on FileSaveSettingViewModel is refreshed by
                // CheckIsFTPServerSetCompleted, which OkCommand calls. While it is false, no
                // connection is attempted.
                if (FileSaveSettingViewModel.IsFTPServerSetCompleted == false)
                {
                    // This only closes the progress dialog; errorCode stays None, and the caller
                    // then treats the check as a failure.
                    InvokeOnMainThread(Delay);
                    return;
                }

                var ftpServiceProvider = new FTPServiceProvider(SettingContainer.FileActionSetting.FtpServerSetting);

                // The continuation does not need the UI context, so ConfigureAwait(false) lets it
                // stay on the pool. UI work afterwards goes through InvokeOnMainThread.
                await ftpServiceProvider.VerifyConnectionAsync(cancellationSource).ConfigureAwait(false);
                // The outcome is read from the provider's last error info rather than from the
                // awaited call.
                errorCode = ftpServiceProvider.GetLastErrorInfo().ElravoCoreErrorCode;

                // The task dismisses the progress dialog through DelayResult, on the main thread,
                // after the error code has been assigned.
                InvokeOnMainThread(DelayResult);
            });

            // Passing this as the listener sends the dialog's cancel button to CancelSelected.
            progressDialogService.Show(this,
                  displayStringService.GetString(nameof(DisplayStringResourceKey.SCN_SAVE_CONNECTING)),
                  displayStringService.GetString(nameof(DisplayStringResourceKey.APP_CANCEL_FUNCTION)),
                  displayStringService.GetString(nameof(DisplayStringResourceKey.SCN_SAVE_CONNECTING))
                );

            // errorCode holds whatever the background task has written by the time Show returns.
            if (errorCode == ElravoCoreErrorCode.SaveSuccessed)
            {
                result = true;
            }
            else
            {
                // A cancelled check returns false without an error dialog, because the user chose
                // to stop it.
                if (!cancellationSource.IsCancellationRequested)
                {
                    /// 接続失敗メッセージ表示
                    var errorMessageService = Mvx.Resolve<IErrorMessageService>();
                    // The error text is chosen from both the error code and the current device.
                    var errorInfo = errorMessageService.GetSaveFileToFTPServerErrorInfo(errorCode, ApplicationService.Instance.CurrentDevice);

                    // The error dialog is created here but shown on the main thread, because this
                    // method may be reached from a binding on another thread.
                    var errorDialogMg = new ErrorDialogManager();
                    InvokeOnMainThread(() => {
                        errorDialogMg.ShowError(errorInfo);
                    });
                }
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 少し待ってから進捗画面を閉じる
        /// </summary>
        private async void DelayResult()
        {
            // A 200 ms wait before the dismiss keeps the progress dialog visible briefly. Being
            // async void, it returns to its caller at the first await.
            await System.Threading.Tasks.Task.Delay(200);
            progressDialogService.Dismiss();
        }

        /// <summary>
        /// 少し待ってから進捗画面を閉じる
        /// </summary>
        private void Delay()
        {
            // This is the entry point for the early-exit path in VerifyConnection and has the same
            // effect as DelayResult.
            DelayResult();
        }

        /// <summary>
        /// Cached like the other commands, so bindings keep one instance.
        /// </summary>
        ElravoMvxCommand okCommand;
        /// <summary>
        /// 「OK」ボタン押下処理
        /// </summary>
        public ElravoMvxCommand OkCommand
        {
            get
            {
                var result = okCommand ?? new ElravoMvxCommand(
                     () =>
                     {
                         // Saving happens before the dialog closes, and the completion check comes
                         // last so it sees the values just written.
                         UpdateCurrentSetting();
                         dialogService.Dismiss();
                         FileSaveSettingViewModel.CheckIsFTPServerSetCompleted();
                     });
                okCommand = result;
                return result;
            }
        }

        ElravoMvxCommand cancelCommand;
        /// <summary>
        /// 「キャンセル」ボタン押下処理
        /// </summary>
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                var result = cancelCommand ?? new ElravoMvxCommand(
                     () =>
                     {
                         // Only closes the dialog. The container keeps the values from
                         // initialization and from any earlier connection check.
                         dialogService.Dismiss();
                     });
                cancelCommand = result;
                return result;
            }
        }

        ElravoMvxCommand<bool> _portlostFocusCommand;
        /// <summary>
        /// ポートフォーカス喪失時に値チェック
        /// </summary>
        public ElravoMvxCommand<bool> PortLostFocusCommand
        {
            get
            {
                var result = _portlostFocusCommand ?? new ElravoMvxCommand<bool>(
                    (shoudReset) =>
                    {
                        // shoudReset=true - テキストボックス値の初期値に戻す
                        if (shoudReset)
                        {
                            // The explicit notification after the assignment makes the view
                            // re-read 21 even when Port was already 21 and the setter raised
                            // nothing, for example after the user typed a value that never reached
                            // Port.
                            Port = DEFAULT_PORT_VALUE;
                            RaisePropertyChanged(() => Port);
                        }
                    }
                    );
                _portlostFocusCommand = result;
                return result;
            }
        }

        ElravoMvxCommand<bool> _connectTimeoutLostFocusCommand;
        /// <summary>
        /// 接続時間フォーカス喪失時に値チェック
        /// </summary>
        public ElravoMvxCommand<bool> ConnectTimeoutLostFocusCommand
        {
            get
            {
                var result = _connectTimeoutLostFocusCommand ?? new ElravoMvxCommand<bool>(
                    (shoudReset) =>
                    {
                        // shoudReset=true - テキストボックス値の初期値に戻す
                        if (shoudReset)
                        {
                            // Same reset pattern as the port, using DEFAULT_TIMEOUT_VALUE; the
                            // extra notification refreshes the box even when the value is
                            // unchanged.
                            ConnectTimeout = DEFAULT_TIMEOUT_VALUE;
                            RaisePropertyChanged(() => ConnectTimeout);
                        }
                    }
                    );
                _connectTimeoutLostFocusCommand = result;
                return result;
            }
        }

        ElravoMvxCommand<bool> _UploadTimeoutLostFocusCommand;
        /// <summary>
        /// アップロード時間フォーカス喪失時に値チェック
        /// </summary>
        public ElravoMvxCommand<bool> UploadTimeoutLostFocusCommand
        {
            get
            {
                var result = _UploadTimeoutLostFocusCommand ?? new ElravoMvxCommand<bool>(
                    (shoudReset) =>
                    {
                        // shoudReset=true - テキストボックス値の初期値に戻す
                        if (shoudReset)
                        {
                            // Same reset as the connect timeout, applied to the upload timeout.
                            UploadTimeout = DEFAULT_TIMEOUT_VALUE;
                            RaisePropertyChanged(() => UploadTimeout);
                        }
                    }
                    );
                _UploadTimeoutLostFocusCommand = result;
                return result;
            }
        }

        /// <summary>
        /// メッセージ質問ダイアログコールバックリスナ実装
        /// ボタンが押下されたタイミングで本メソッドが呼ばれる
        /// 「OK」ボタンが押下された場合はダイアログを終了させる
        /// </summary>
        /// <param name="dialogService"></param>
        /// <param name="button"></param>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            /// いまシステムエラーダイアログが閉じられると同時に設定画面が閉じてしまう不具合がある。非同期で回避。
            /// ここを修正する時は確認すること。
            InvokeOnMainThread(() =>
            {
                // The dialogService parameter here is the message dialog that raised the callback,
                // not the settings dialog field, so only the message closes.
                dialogService.Dismiss();
            });
        }

        /// <summary>
        /// デフォルトにリセット時の個別処理
        /// </summary>
        protected override void SetToDefaultAdditionalProcess()
        {
        }

        /// <summary>
        /// 保存先の設定を完了する時の個別処理
        /// </summary>
        protected override void FinishSettingProcess()
        {
        }

        /// <summary>
        /// プログレスダイアログのキャンセルボタン押下コールバック
        /// </summary>
        public void CancelSelected()
        {
            // The null check covers a cancel that arrives before any check has created a source.
            // When the task later ends, DelayResult calls Dismiss a second time.
            cancellationSource?.Cancel();
            progressDialogService.Dismiss();
        }

        /// <summary>
        /// プログレスダイアログの完了ボタン押下コールバック
        /// </summary>
        public void FinishSelected()
        {
        }

        /// <summary>
        /// 二枚を一枚に読み取りモード時の「追加読み取り」の押下コールバック
        /// ※使われない
        /// </summary>
        public void NextScanTwoinoneSelected()
        {
        }

        /// <summary>
        /// 二枚を一枚に読み取りモード時の「読み込み完了」の押下コールバック
        /// ※使われない
        /// </summary>
        public void FinishTwoinoneSelected()
        {
        }
    }
}
