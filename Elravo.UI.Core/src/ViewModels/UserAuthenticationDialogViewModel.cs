/*
 * Drives the secure-scan sign-in dialog. The constructor fills the title, message, user name,
 * password and error text from the device's scan capability and from the error code that opened
 * the dialog, and every bound property raises change notifications so the view stays in step. The
 * user name and password setters also re-raise CanExecute, which is true only when both are
 * non-empty. ScanCommand encrypts the entered password into a temporary credential on the shared
 * DeviceContext, then saves or clears persistent credentials, pushes the context to the device
 * manager, dismisses the dialog and only then runs the scan callback. CancelCommand only logs and
 * dismisses.
 */
using System;
using System.Linq.Expressions;
using System.Text;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Error;
using Elravo.UI.Core.Log;
using Elravo.Libraries.Common.Util;
using Elravo.Common.DI;
using Elravo.UI.Core.Util;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// セキュアスキャンの認証ダイアログのViewModel
    /// </summary>
    /// <Remarks>製品情報表示ダイアログと値が干渉するので、IDisplayStringServiceを独自にResolveしている</Remarks>
    public class UserAuthenticationDialogViewModel : MvxViewModel
    {
#pragma warning disable CS1591
        /// <summary>
        /// ユーザー認証のダイアログサービス
        /// Viewとのリレーションに使う
        /// </summary>
        private readonly IUserAuthenticationDialogService userAuthenticationDialogService;
        /// <summary>
        /// DeviceContext
        /// </summary>
        private readonly DeviceContext deviceContext;
        /// <summary>
        /// スキャン実行処理
        /// </summary>
        private readonly Action scanAction;
        /// <summary>
        /// This is a field initializer, so it runs before the constructor body; Message and Title
        /// can therefore be looked up through it in the constructor.
        /// </summary>
        private readonly IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        /// <summary>
        /// スキャナを初期にLoginした際に特定のユーザーが作成されるか
        /// </summary>
        private bool isFixedUserNameModel;
        /// <summary>
        /// ユーザー再認証が必要な時か
        /// </summary>
        private bool isNeedRecertification;
        /// <summary>
        /// タイトル
        /// </summary>
        private string title;
        /// <summary>
        /// メッセージ
        /// </summary>
        private string message;
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string errorMessage;
        /// <summary>
        /// ユーザー認証情報を保存するかどうか
        /// </summary>
        private bool saveUserAuthentication;
        /// <summary>
        /// 入力されたユーザー名
        /// </summary>
        private string userNameValue;
        /// <summary>
        /// 入力されたパスワード
        /// </summary>
        private string passwordValue;
        /// <summary>
        /// スキャンを実行するコマンド
        /// </summary>
        private ElravoMvxCommand scanCommand;
        /// <summary>
        /// ウィンドウを閉じるコマンド
        /// </summary>
        private ElravoMvxCommand closeWindowCommand;
#pragma warning restore

        /// <summary>
        /// スキャナを初期にLoginした際に特定のユーザーが作成されるか
        /// </summary>
        public bool IsFixedUserNameModel
        {
            get { return isFixedUserNameModel; }
            set
            {
                // The equality guard means assigning the current value raises no notification, so
                // repeated bindings do not cause redundant view updates.
                if (isFixedUserNameModel != value)
                {
                    isFixedUserNameModel = value;
                    RaisePropertyChanged(() => IsFixedUserNameModel);
                }
            }
        }

        /// <summary>
        /// ユーザー再認証が必要な時か
        /// </summary>
        public bool IsNeedRecertification
        {
            get { return isNeedRecertification; }
            set
            {
                if (isNeedRecertification != value)
                {
                    isNeedRecertification = value;
                    RaisePropertyChanged(() => IsNeedRecertification);
                }
            }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                // String inequality here compares content, so assigning an equal string from
                // another source raises no event.
                if (title != value)
                {
                    title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message
        {
            get { return message; }
            set
            {
                if (message != value)
                {
                    message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get { return errorMessage; }
            set
            {
                if (errorMessage != value)
                {
                    errorMessage = value;
                    RaisePropertyChanged(() => ErrorMessage);
                }
            }
        }

        /// <summary>
        /// ユーザー認証情報を保存するかどうか
        /// </summary>
        public bool SaveUserAuthentication
        {
            get { return saveUserAuthentication; }
            set
            {
                if (saveUserAuthentication != value)
                {
                    saveUserAuthentication = value;
                    RaisePropertyChanged(() => SaveUserAuthentication);
                }
            }
        }

        /// <summary>
        /// ユーザー名フォームの値
        /// </summary>
        public string UserNameValue
        {
            get { return userNameValue; }
            set
            {
                if (userNameValue != value)
                {
                    userNameValue = value;
                    RaisePropertyChanged(() => UserNameValue);
                    // CanExecute has no backing field and is computed from both inputs, so it has
                    // to be re-announced here; without this the view's enabled state for SCAN
                    // would stay stale after typing.
                    RaisePropertyChanged(() => CanExecute);
                }
            }
        }

        /// <summary>
        /// パスワードフォームの値
        /// </summary>
        public string PasswordValue
        {
            get { return passwordValue; }
            set
            {
                if (passwordValue != value)
                {
                    passwordValue = value;
                    RaisePropertyChanged(() => PasswordValue);
                    // Same reason as for the user name: a change to either field can flip
                    // CanExecute.
                    RaisePropertyChanged(() => CanExecute);
                }
            }
        }

        /// <summary>
        /// SCAN実行を許可するか
        /// </summary>
        public bool CanExecute { get { return !string.IsNullOrEmpty(UserNameValue) && !string.IsNullOrEmpty(PasswordValue); } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context">DeviceContext</param>
        /// <param name="userAuthenticationDialogService">ユーザー認証のダイアログサービス</param>
        /// <param name="elravoErrorCode">起動時可能性のあるエラーコード</param>
        /// <param name="scanAction">ダイアログの認証でOKを押した後に行うスキャン実行処理</param>
        public UserAuthenticationDialogViewModel(
            IUserAuthenticationDialogService userAuthenticationDialogService,
            DeviceContext context, ElravoCoreErrorCode elravoErrorCode, Action scanAction)
        {
            this.userAuthenticationDialogService = userAuthenticationDialogService;
            this.deviceContext = context;
            this.scanAction = scanAction;

            //SFLに特化した情報設定
            this.isFixedUserNameModel = this.deviceContext.ScanCapability.IsFixedUserName;
            // Assigned through the property so the view receives the change notification even
            // during construction.
            this.Message = displayStringService.GetString("SCN_SECURESCAN_DIALOG_MESSAGE");
            if (isFixedUserNameModel)
            {
                // In the fixed-user model the user name box shows display text, not a real account
                // name: for a fixed name "scan" it becomes "scan" plus a space plus the looked-up
                // suffix. ScanCommand replaces it with the bare fixed name before storing
                // credentials.
                Title = displayStringService.GetString("SCN_SECURESCAN_NOTSFL_TITLE");
                UserNameValue = deviceContext.ScanCapability.FixedUserName + " " + displayStringService.GetString("SCN_SECURESCAN_NOTSFL_MODEL");
            }
            else
            {
                Title = displayStringService.GetString("SCN_SECURESCAN_SFL_TITLE");
                // Only the not-matching-user error pre-fills the user name, using the name
                // reported by the dialog service; other error codes leave it empty unless the
                // re-authentication block below fills it.
                if (elravoErrorCode == ElravoCoreErrorCode.RODEMCORE_ERROR_NOT_MATCH_USER_WITH_DEVICE)
                {
                    UserNameValue = userAuthenticationDialogService.GetLoggedInUserName();
                }
            }

            //Reauthenticate用の情報設定
            if (elravoErrorCode == ElravoCoreErrorCode.RODEMCORE_ERROR_AUTHENTICATION_FAILED || 
                elravoErrorCode == ElravoCoreErrorCode.RODEMCORE_ERROR_USERPASSWORD_CHANGED)
            {
                // For authentication-failed or password-changed errors the title set above is
                // overwritten with the authentication error title, and the re-authentication flag
                // is raised for the view.
                this.IsNeedRecertification = true;
                this.Title = displayStringService.GetString("APP_AUTHENTICATION_ERROR_TITLE");
                //過去の入力値を表示する
                if (deviceContext.TemporaryUserAuthenticationInfo != null)
                {
                    // The earlier attempt is restored by decrypting the stored byte string back
                    // into the password. In the fixed-user model the stored user name is skipped,
                    // so the box keeps the display text set above instead of the bare fixed name
                    // that ScanCommand stored.
                    IEncryptionService encryption = RDI.Resolve<IEncryptionService>();
                    this.PasswordValue = encryption.Decrypt(deviceContext.TemporaryUserAuthenticationInfo.Password.ToByteArray());
                    if (!isFixedUserNameModel)
                    {
                        this.UserNameValue = deviceContext.TemporaryUserAuthenticationInfo.UserName;
                    }
                }

                //エラーメッセージを設定
                if (elravoErrorCode == ElravoCoreErrorCode.RODEMCORE_ERROR_USERPASSWORD_CHANGED)
                {
                    // The password-changed text is the same for both models, while authentication
                    // failure chooses its text by model below.
                    ErrorMessage = displayStringService.GetString(@"SCN_SECURESCAN_ANOTHERUSER_ERROR");
                }
                else if (elravoErrorCode == ElravoCoreErrorCode.RODEMCORE_ERROR_AUTHENTICATION_FAILED)
                {
                    if (isFixedUserNameModel)
                    {
                        ErrorMessage = displayStringService.GetString("SCN_SECURESCAN_NOTSFL_USERINFO_ERROR");
                    }
                    else
                    {
                        ErrorMessage = displayStringService.GetString("SCN_SECURESCAN_USERINFO_ERROR");
                    }
                }

                //Error log upload
                ErrorLogInformation.UploadErrorLogIfNeeded(context.DeviceInfoCapability, elravoErrorCode);
            }
        }

        /// <summary>
        /// 「SCAN」でSecureScanを実行する
        /// </summary>
        public ElravoMvxCommand ScanCommand
        {
            // Created on the first get and cached in the field, so every later get returns the
            // same command instance.
            get { return scanCommand = scanCommand ?? new ElravoMvxCommand(async () => {
                await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(Elravo.Common.Log.LogOutput.Event.TRACE_COMMAND);
                //スキャン固有かつ、「SCAN」で有効化するユーザー名
                if (this.isFixedUserNameModel)
                {
                    // Swaps the displayed "name plus suffix" text for the bare fixed name, so the
                    // credential built below carries the real account name.
                    UserNameValue = deviceContext.ScanCapability.FixedUserName;
                }

                //ここで情報を設定する
                // 一時的に保存するパスワードを暗号化
                IEncryptionService encryption = Elravo.Common.DI.RDI.Resolve<IEncryptionService>();
                // The temporary credential is always written, whatever the save checkbox says; the
                // password is encrypted and copied into a protobuf ByteString, which is what the
                // constructor decrypts when the dialog reopens for re-authentication.
                this.deviceContext.TemporaryUserAuthenticationInfo = TemporaryUserAuthenticationInfo.CreateBuilder()
                                                                                                    .SetUserName(UserNameValue)
                                                                                                    .SetPassword(Google.ProtocolBuffers.ByteString.CopyFrom(encryption.Encrypt(passwordValue))).Build();
                // ユーザー認証情報を保存
                if (SaveUserAuthentication)
                {
                    // The persistent credential is built the same way but only when saving is
                    // chosen; otherwise the clear call below is made instead.
                    this.deviceContext.UserAuthenticationInfo = UserAuthenticationInfo.CreateBuilder()
                                                                                      .SetUserName(UserNameValue)
                                                                                      .SetPassword(Google.ProtocolBuffers.ByteString.CopyFrom(encryption.Encrypt(passwordValue))).Build();
                }
                else
                {
                    UserAuthenticationInfoUtil.ClearUserAuthenticationInfo();
                }
                // Awaited before closing, so the context update finishes before the dialog closes
                // and the scan callback runs; if the update throws, the dialog stays open and no
                // scan starts.
                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(this.deviceContext);
                // The dialog is dismissed before the scan callback is invoked, so the scan starts
                // with the dialog already gone.
                this.CloseWindow();
                // スキャン実行
                this.scanAction();
            }); }
        }

        /// <summary>
        /// 「CANCEL」でダイアログを閉じる
        /// </summary>
        public ElravoMvxCommand CancelCommand
        {
            // Cached in closeWindowCommand the same way as ScanCommand; cancelling leaves the
            // credentials and the DeviceContext untouched.
            get { return closeWindowCommand = closeWindowCommand ?? new ElravoMvxCommand(async () => {
                await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(Elravo.Common.Log.LogOutput.Event.TRACE_COMMAND);
                this.CloseWindow();
            }); }
        }

        /// <summary>
        /// Both commands close the dialog through this helper, which only delegates to the dialog
        /// service's Dismiss.
        /// </summary>
        private void CloseWindow()
        {
            this.userAuthenticationDialogService.Dismiss();
        }
    }
}
