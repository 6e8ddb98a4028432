/*
 * Table cell that shows one cloud service row: a logo composited onto a shared background, the
 * service name, an optional account name, an optional not-signed-in message, and login and logout
 * buttons. Each public property is write-only and pushes its value straight into a nib outlet,
 * wrapped in key-value change notifications, so the outlets must be connected before any setter
 * runs. Button clicks are forwarded to the LoginAction and LogoutAction delegates that the owner
 * assigns. Selection changes arrive through BackgroundStyle, which recolors the name and account
 * labels. SetTextColor sets the unselected colors up front.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using Microsoft.Extensions.Logging.Abstractions;
using MvvmCross;
using ObjCRuntime;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL;
using Elravo.UI.Resources.PCL.OEM.Controls;
using System;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// クラウドサービスのテーブルのセル項目を扱うクラス
    /// </summary>
    [Register(nameof(CloudServiceTableCellView))]
    public class CloudServiceTableCellView : NSTableCellView
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public CloudServiceTableCellView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="coder">コーダー</param>
        [Export("initWithCoder:")]
        public CloudServiceTableCellView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// クラウドサービスロゴ画像パスのプロパティ
        /// </summary>
        public string CloudServiceImagePath
        {
            // A non-null path is turned into a composited icon by CreateImage, and null clears the
            // icon.
            set
            {
                if (value != null)
                {
                    try
                    {
                        CloudServiceIconImage.Image = CreateImage(value);
                    }
                    catch (Exception ex)
                    {
                        // A failure while building the image is logged and swallowed, so the
                        // previous icon stays in place and the exception never reaches the caller.
                        // The call blocks until the log write completes.
                        LogOutput.LogWriteAsync(LogOutput.Event.Error, "NSImage creation error.", LogOutput.TypeMethodTrace, new ElravoErrorInfo(ex)).Wait();
                    }
                }
                else
                {
                    CloudServiceIconImage.Image = null;
                }
            }
        }

        /// <summary>
        /// クラウドサービス名のプロパティ
        /// </summary>
        public string CloudServiceName
        {
            set
            {
                // The label update is bracketed by WillChangeValue and DidChangeValue so key-value
                // observers of this key are notified. The other setters follow the same pattern.
                WillChangeValue(nameof(CloudServiceName));
                CloudServiceNameLabel.StringValue = value;
                DidChangeValue(nameof(CloudServiceName));
            }
        }

        /// <summary>
        /// アカウント名のプロパティ
        /// </summary>
        public string AccountName
        {
            set
            {
                WillChangeValue(nameof(AccountName));
                AccountNameLabel.StringValue = value;
                // The label hides itself for null or empty text, so an empty account leaves no
                // blank line. For example, "" hides it and "user" shows it.
                AccountNameLabel.Hidden = string.IsNullOrEmpty(value);
                DidChangeValue(nameof(AccountName));
            }
        }

        /// <summary>
        /// 未ログインメッセージのプロパティ
        /// </summary>
        public string NotSignInMessage
        {
            set
            {
                WillChangeValue(nameof(NotSignInMessage));
                NotSignInMessageLabel.StringValue = value;
                // This setter and IsNotSignInMessageLabelHidden both write the same Hidden flag,
                // so whichever is set last decides visibility. Setting a non-empty message after
                // hiding shows the label again.
                NotSignInMessageLabel.Hidden = string.IsNullOrEmpty(value);
                DidChangeValue(nameof(NotSignInMessage));
            }
        }

        /// <summary>
        /// ログイン時の未ログインメッセージ表示非表示のプロパティ
        /// </summary>
        public bool IsNotSignInMessageLabelHidden
        {
            set
            {
                WillChangeValue(nameof(IsNotSignInMessageLabelHidden));
                NotSignInMessageLabel.Hidden = value;
                DidChangeValue(nameof(IsNotSignInMessageLabelHidden));
            }
        }

        /// <summary>
        /// ログインボタン名のプロパティ
        /// </summary>
        public string LoginButtonName
        {
            set
            {
                WillChangeValue(nameof(LoginButtonName));
                LoginButton.Title = value;
                DidChangeValue(nameof(LoginButtonName));
            }
        }

        /// <summary>
        /// ログインボタン表示非表示のプロパティ
        /// </summary>
        public bool IsLoginButtonHidden
        {
            set
            {
                WillChangeValue(nameof(IsLoginButtonHidden));
                // The login and logout buttons are hidden independently; nothing here shows one
                // when the other hides.
                LoginButton.Hidden = value;
                DidChangeValue(nameof(IsLoginButtonHidden));
            }
        }

        /// <summary>
        /// ログアウトボタンイメージのプロパティ
        /// </summary>
        public NSImage LogoutButtonImage
        {
            set
            {
                WillChangeValue(nameof(LogoutButtonImage));
                LogoutButton.Image = value;
                DidChangeValue(nameof(LogoutButtonImage));
            }
        }

        /// <summary>
        /// ログアウトボタンツールチップのプロパティ
        /// </summary>
        public string LogoutButtonTooltip
        {
            set
            {
                WillChangeValue(nameof(LogoutButtonTooltip));
                LogoutButton.ToolTip = value;
                DidChangeValue(nameof(LogoutButtonTooltip));
            }
        }

        /// <summary>
        /// ログアウトボタン表示非表示のプロパティ
        /// </summary>
        public bool IsLogoutButtonHidden
        {
            set
            {
                WillChangeValue(nameof(IsLogoutButtonHidden));
                LogoutButton.Hidden = value;
                DidChangeValue(nameof(IsLogoutButtonHidden));
            }
        }

        /// <summary>
        /// ログインアクションのプロパティ
        /// </summary>
        public Action LoginAction { private get; set; }

        /// <summary>
        /// ログアウトアクションのプロパティ
        /// </summary>
        public Action LogoutAction { private get; set; }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// テーブルのセル項目の文字色を設定する
        /// </summary>
        public void SetTextColor()
        {
            // Gives the name and account labels the main text color and the not-signed-in message
            // its own sign-out color. Only the first two are later changed by BackgroundStyle on
            // selection.
            CloudServiceNameLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.MainText);
            AccountNameLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.MainText);
            NotSignInMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.CloudSignOutText);
        }

        /// <summary>
        /// 要素の文字色制御用のプロパティ
        /// </summary>
        public override NSBackgroundStyle BackgroundStyle
        {
            get
            {
                return base.BackgroundStyle;
            }

            set
            {
                // The base value is stored first so the getter reports the new style. The style
                // value itself is not used to pick colors.
                base.BackgroundStyle = value;

                // The cell's superview is expected to be its NSTableRowView, whose Selected flag,
                // not the background style, decides the colors.
                if (((NSTableRowView)Superview).Selected)
                {
                    // Selected rows show the name and account in the Main color. The not-signed-in
                    // message label is not touched here.
                    CloudServiceNameLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Main);
                    AccountNameLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Main);
                }
                else
                {
                    // Unselected rows return to MainText, the same color SetTextColor applies.
                    CloudServiceNameLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.MainText);
                    AccountNameLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.MainText);
                }
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// テーブルのセルアイコン画像パスからNSImageを生成して返す
        /// </summary>
        /// <param name="serviceImage">テーブルのセルアイコン画像パス</param>
        /// <returns>NSImage</returns>
        private NSImage CreateImage(string serviceImage)
        {
            // The background image name comes from IDisplayIconService, resolved from the
            // MvvmCross container on every call. The foreground is the logo named by the path.
            var backgroundImage = NSImage.ImageNamed(Mvx.IoCProvider.Resolve<IDisplayIconService>().GetManagedWorkflowBackground());
            var foreImage = NSImage.ImageNamed(serviceImage);
            // A new NSImage is built from the background's CGImage, so drawing onto it leaves the
            // shared named image unchanged.
            var resultImage = new NSImage(backgroundImage.CGImage, backgroundImage.Size);

            resultImage.LockFocus();
            // The logo is centered. For a 40x40 background and a 24x24 logo, the origin is
            // ((40-24)/2, (40-24)/2) = (8, 8). A logo larger than the background gets a negative
            // origin and is clipped.
            var point = new CGPoint((backgroundImage.Size.Width - foreImage.Size.Width) / 2, (backgroundImage.Size.Height - foreImage.Size.Height) / 2);
            // The whole logo is drawn at full opacity with SourceOver, so its transparent pixels
            // let the background show through.
            foreImage.Draw(point, new CGRect(0, 0, foreImage.Size.Width, foreImage.Size.Height), NSCompositingOperation.SourceOver, 1.0f);
            // LockFocus and UnlockFocus must pair around the draw, which targets resultImage while
            // focus is held.
            resultImage.UnlockFocus();
            return resultImage;
        }

        #endregion

        #region Outlet

        /// <summary>
        /// アカウント名のテキストフィールド
        /// </summary>
        [Outlet]
        NSTextField AccountNameLabel { get; set; }

        /// <summary>
        /// クラウドサービスロゴアイコンのイメージビュー
        /// </summary>
        [Outlet]
        NSImageView CloudServiceIconImage { get; set; }

        /// <summary>
        /// クラウドサービス名のテキストフィールド
        /// </summary>
        [Outlet]
        NSTextField CloudServiceNameLabel { get; set; }

        /// <summary>
        /// ログインボタン
        /// </summary>
        [Outlet]
        NSButton LoginButton { get; set; }

        /// <summary>
        /// ログアウトボタン
        /// </summary>
        [Outlet]
        BasicImageButton LogoutButton { get; set; }

        /// <summary>
        /// 未ログインメッセージのテキストフィールド
        /// </summary>
        [Outlet]
        NSTextField NotSignInMessageLabel { get; set; }

        /// <summary>
        /// ログインボタンのアクションを行う
        /// </summary>
        /// <param name="sender">対象のView</param>
        [Action("LoginButtonAction:")]
        private void LoginButtonAction(NSButton sender)
        {
            // Invokes the owner's delegate directly, so LoginAction has to be assigned before the
            // button can be clicked.
            LoginAction();
        }

        /// <summary>
        /// ログアウトボタンのアクションを行う
        /// </summary>
        /// <param name="sender">対象のView</param>
        [Action("LogoutButtonAction:")]
        private void LogoutButtonAction(BasicImageButton sender)
        {
            // Same as the login handler, forwarding to LogoutAction.
            LogoutAction();
        }

        #endregion

        #region メモリ解放時処理

        /// <summary>
        /// ビューに配置した各コントロールのメモリ解放時を制御する
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            // Disposes each connected outlet and sets it to null. The null checks make repeated
            // calls skip outlets that are already released.
            if (AccountNameLabel != null)
            {
                AccountNameLabel.Dispose();
                AccountNameLabel = null;
            }

            if (CloudServiceIconImage != null)
            {
                CloudServiceIconImage.Dispose();
                CloudServiceIconImage = null;
            }

            if (CloudServiceNameLabel != null)
            {
                CloudServiceNameLabel.Dispose();
                CloudServiceNameLabel = null;
            }

            if (LoginButton != null)
            {
                LoginButton.Dispose();
                LoginButton = null;
            }

            if (LogoutButton != null)
            {
                LogoutButton.Dispose();
                LogoutButton = null;
            }

            if (NotSignInMessageLabel != null)
            {
                NotSignInMessageLabel.Dispose();
                NotSignInMessageLabel = null;
            }
        }

        #endregion
    }
}
