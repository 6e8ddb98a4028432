/*
 * Drives a Mac dialog that registers this computer for a scanning device's push-scan (scan key)
 * feature and lets the user pick a save folder and a display PC name. InitializeViews loads the
 * save folder from the Default bookmark and the stored display name, then shows either the
 * "before" panel (initial registration) or the "after" panel (settings already in place).
 * OKButtonClicked picks the path from which panel is visible. InitialRegist registers in the
 * background, stores folder bookmarks, writes scan key settings to the device context and then
 * switches to the "after" panel. CustomRegist only updates the display name and closes.
 * destinationDirectory, the checkbox state and the PC name field are shared state that
 * ValidateOKButton reads every time one of them changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform;
using MvvmCross.Platform.Mac.Binding;

using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Converters;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.Controls;

namespace Elravo.UI.Mac.Views
{
    using Elravo.UI.Resources.PCL.Strings;

    /// <summary>
    /// View controller for the scan key setting dialog; registered under this name so the layout
    /// file and Objective-C runtime can create it, and it always presents itself as a dialog.
    /// </summary>
    [Register("ScanKeySettingDialogViewController")]
    public class ScanKeySettingDialogViewController : ElravoViewControllerBase
    {
        #region Export property
        /// <summary>
        /// スキャンキー設定ダイアログで表示する情報の集合
        /// </summary>
        [Export("MacScanKeySettingDisplayInfoArray")]
        NSMutableArray MacScanKeySettingDisplayInfoArray
        {
            // Exported so Cocoa bindings can read the array through key-value coding;
            // InitializeViews replaces it between WillChangeValue and DidChangeValue so bound
            // views pick up the new instance.
            get { return macScanKeySettingDisplayInfoArray; }
        }

        /// <summary>
        /// スキャンキー設定ダイアログで表示する情報の集合
        /// </summary>
        NSMutableArray macScanKeySettingDisplayInfoArray;

        /// <summary>
        /// エラーダイアログ管理
        /// </summary>
        ErrorDialogManager errorDialogManager;

        /// <summary>
        /// 保存先フォルダー
        /// </summary>
        IDirectory destinationDirectory;

        /// <summary>
        /// テキストボックスが変更された時に呼ばれるイベントのトークン
        /// </summary>
        NSObject didTextFieldChangeToken;
        #endregion

        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">handle</param>
        public ScanKeySettingDialogViewController(IntPtr handle) : base(handle)
        {
            this.Initialize();
        }

        // Called when created from unmanaged code
        [Export("initWithCoder:")]
        public ScanKeySettingDialogViewController(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        // Call to load from the XIB/NIB file
        public ScanKeySettingDialogViewController() : base("ScanKeySettingDialogView", NSBundle.MainBundle)
        {
            // Loads the layout named ScanKeySettingDialogView from the main bundle; all three
            // constructors end in the empty Initialize.
            this.Initialize();
        }

        // Shared initialization code
        void Initialize()
        {

        }
        #endregion

        /// <summary>
        /// Typed view over the base view; the explicit cast throws if the base view is of another
        /// type.
        /// </summary>
        new public ScanKeySettingDialogView View
        {
            get
            {
                return (ScanKeySettingDialogView)base.View;
            }
        }

        /// <summary>
        /// Typed access to the base view model; the getter's cast throws if a view model of another
        /// type was assigned.
        /// </summary>
        new public ScanKeySettingDialogViewModel ViewModel
        {
            get
            {
                return (ScanKeySettingDialogViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Tells the base controller to treat this controller as a dialog.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Builds the dialog state in a fixed order: bound array, save folder, panel choice, icon,
        /// static texts, display name, USB overrides, and finally PC name field states and OK
        /// button validation, which depend on everything set before them.
        /// </summary>
        protected override void InitializeViews()
        {
            // スキャンキー設定ダイアログで表示する情報の集合のバインドを設定
            this.WillChangeValue("MacScanKeySettingDisplayInfoArray");
            // Each view model entry is wrapped in MacScanKeySettingDisplayInfo so the bound scroll
            // view gets Objective-C objects; the array is rebuilt from scratch on every call.
            this.macScanKeySettingDisplayInfoArray = new NSMutableArray();
            foreach (ScanKeySettingDisplayInfo scanKeySettingDisplayInfo in this.ViewModel.ScanKeySettingDisplayInfoCollection)
            {
                this.macScanKeySettingDisplayInfoArray.Add(new MacScanKeySettingDisplayInfo(scanKeySettingDisplayInfo));
            }
            this.DidChangeValue("MacScanKeySettingDisplayInfoArray");

            // 保存先フォルダーを取得
            this.destinationDirectory = new DirectoryImpl(PushScanBookmarkService.LoadUrlWithValidation(PushScanBookmarkService.BookmarkKey.Default, this.ViewModel.deviceContext.DeviceInfoCapability));

            // PushScan設定表示切り替え
            if (this.ViewModel.deviceContext.PushScanSettingInfo != null && this.ViewModel.deviceContext.PushScanSettingInfo.IsSetPushScan && !destinationDirectory.Path.Equals(string.Empty))
            {
                // 初期登録されている場合は推奨設定で表示
                this.ScanKeySettingBeforeView.Hidden = true;
                // Push-scan is set up and a save folder was resolved, so the "after" panel is
                // shown; OKButtonClicked will then run CustomRegist.
                this.ScanKeySettingAfterView.Hidden = false;
                this.OKButton.Enabled = true;
            }
            else
            {
                // 初期登録されていない場合は初期登録で表示
                this.ScanKeySettingBeforeView.Hidden = false;
                // Shown when push-scan is not set up or the folder path is empty; OKButtonClicked
                // will then run InitialRegist.
                this.ScanKeySettingAfterView.Hidden = true;

                // 初期登録にも関わらず、保存先フォルダーが取得できなかった場合
                if (destinationDirectory.Path.Equals(string.Empty))
                {
                    // With no save folder the bookmarks in InitialRegist cannot be written, so OK
                    // starts disabled; ValidateOKButton at the end applies the same empty-path
                    // rule.
                    this.OKButton.Enabled = false;
                }
            }

            // Picks the folder icon now that destinationDirectory is known.
            this.ChangeSaveDirectoryDisplay();

            // プッシュスキャン設定欄のスクロールバーを非表示に設定
            this.ScanKeyTypeScrollView.ScrollEnable = false;

            // 罫線を設定
            this.BorderLine.WantsLayer = true;
            // Turns on layer backing so the plain view can draw its background colour as a border
            // line.
            this.BorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            // 画像を設定
            this.GuidanceImageView.Image = NSImage.ImageNamed("guidance_pushscan");

            // メッセージの文言をローカライズ
            this.GuidanceTextField.StringValue = Resources.DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE;
            this.SavePathTitleTextField.StringValue = Resources.SCN_SAVE_PLACE + StringUtil.ColonAndSpace;
            this.BrowseButton.Title = Resources.SCN_BROWSE_FOLDER_FUNCTION;
            // Folder name and text colour both come from converters fed the same directory object,
            // so an empty path gets its own text and colour.
            this.SavePathTextField.StringValue = DirectoryPathToLocalizedDirectoryNameCoverter.GetLocalizedDirectoryName(this.destinationDirectory);
            this.SavePathTextField.TextColor = DirectoryPathToTextColorConverter.GetDirectoryPathColor(destinationDirectory);
            this.OKButton.Title = Resources.APP_OK_FUNCTION;
            this.DetailGuidanceTextField.StringValue = Resources.DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE;
            this.UseOtherPCNameCheckBox.Title = Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME;
            this.PCNameTitleTextField.StringValue = Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE + StringUtil.ColonAndSpace;
            this.PCNameGuidanceTextField.StringValue = Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE;
            this.PCNameUSBGuidanceTextField.StringValue = Resources.DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE;
            this.DefaultDirectoryGuidanceTextField.StringValue = Resources.DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE;

            // Stored push-scan data is looked up by the device's unique id; null means nothing was
            // saved for this device, and the default name is used with the checkbox off.
            PushScanInfo mDns = PushScanPlistService.GetInstance().LoadPushScanInfo(this.ViewModel.deviceContext.DeviceInfoCapability.UniqueId);
            if(mDns != null)
            {
                NSString name = mDns.sDisp;
                // Compared as NSString; only a stored name equal to the default display name
                // leaves the checkbox off, so any custom name reopens the dialog with it checked.
                if(name.Equals(new NSString(PushScanSetupService.DefaultDisplayPCName)))
                {
                    UseOtherPCNameCheckBox.State = NSCellStateValue.Off;
                }
                else
                {
                    UseOtherPCNameCheckBox.State = NSCellStateValue.On;
                }
                this.PCNameTextField.StringValue = name;
            }
            else
            {
                UseOtherPCNameCheckBox.State = NSCellStateValue.Off;
                this.PCNameTextField.StringValue = PushScanSetupService.DefaultDisplayPCName;
            }

            // On a USB connection the custom PC name cannot be used: the checkbox is forced off
            // and disabled, the name controls are hidden and only the USB guidance stays visible;
            // on other connections the USB guidance is hidden instead.
            if (this.ViewModel.deviceContext.DeviceInfoCapability.ConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.USB)
            {
                UseOtherPCNameCheckBox.State = NSCellStateValue.Off;
                this.UseOtherPCNameCheckBox.Enabled = false;
                this.PCNameTextField.Hidden = true;
                this.PCNameGuidanceTextField.Hidden = true;
                this.PCNameTitleTextField.Hidden = true;
            }
            else
            {
                this.PCNameUSBGuidanceTextField.Hidden = true;
            }

            // Runs after the checkbox state is final; when it is off this also overwrites the name
            // field with the default name, so validation below sees that value.
            this.ChangePCNameTextFields();
            this.ValidateOKButton();
        }

        /// <summary>
        /// Applies a binding set with no entries; data reaches the view through the exported array
        /// and direct control updates instead.
        /// </summary>
        protected override void SetBindings()
        {
            this.CreateBindingSet<ScanKeySettingDialogViewController, ScanKeySettingDialogViewModel>()
                .Apply();
        }

        /// <summary>
        /// 保存先フォルダーを表す画像とテキストフィールドの文字色を変更する
        /// </summary>
        void ChangeSaveDirectoryDisplay()
        {
            // Shows the system icon of the chosen folder, or the icon of the app's resource path
            // when the folder path is empty.
            if (!this.destinationDirectory.Path.Equals(string.Empty))
            {
                // 保存先フォルダーのパスが取得できた場合
                var workspace = NSWorkspace.SharedWorkspace;
                this.DirectoryImageView.Image = workspace.IconForFile(this.destinationDirectory.Path);
            }
            else
            {
                // 保存先フォルダーのパスが取得できなかった場合
                var workspace = NSWorkspace.SharedWorkspace;
                this.DirectoryImageView.Image = workspace.IconForFile(BundleResourceUtils.ResourcePath());
            }

        }

        /// <summary>
        /// チェックボックスに付随するその他のPC名変更のテキストフィールドの各状態を変更する
        /// </summary>
        private void ChangePCNameTextFields()
        {
            // Checked enables the three name controls in normal text colour; unchecked disables
            // them in the disabled colour and resets the field to the default display name,
            // discarding any typed name.
            if (this.UseOtherPCNameCheckBox.State == NSCellStateValue.On)
            {
                this.PCNameTextField.Enabled = true;
                this.PCNameTextField.TextColor = NSColor.ControlText;
                this.PCNameTitleTextField.Enabled = true;
                this.PCNameTitleTextField.TextColor = NSColor.ControlText;
                this.PCNameGuidanceTextField.Enabled = true;
                this.PCNameGuidanceTextField.TextColor = NSColor.ControlText;

            }
            else
            {
                this.PCNameTextField.Enabled = false;
                this.PCNameTextField.StringValue = PushScanSetupService.DefaultDisplayPCName;
                this.PCNameTextField.TextColor = NSColor.DisabledControlText;
                this.PCNameTitleTextField.Enabled = false;
                this.PCNameTitleTextField.TextColor = NSColor.DisabledControlText;
                this.PCNameGuidanceTextField.Enabled = false;
                this.PCNameGuidanceTextField.TextColor = NSColor.DisabledControlText;
            }
        }

        /// <summary>
        /// 初期登録
        /// </summary>
        private void InitialRegist()
        {
            // The PC name is read here, before the background task starts, so the task never
            // touches the text field; every later UI change goes through InvokeOnMainThread.
            var circleIndicatorDialogService = Mvx.Resolve<ICircleIndicatorDialogService>();
            string userPCName = this.PCNameTextField.StringValue;


            // 登録処理をメインスレッドで実行したくないのであえてTaskを使っています
            Task.Run(async () =>
            {
                // ファイアウォール例外定義のための不正アクセス警告回避
                var result = await RegisterDevice(this.ViewModel.deviceContext, userPCName).ConfigureAwait(false);
                // Only a Success result continues; any other result goes straight to dismissing
                // the progress indicator.
                if (result == Libraries.Common.Device.PushScanSettingResult.Success)
                {
                    // Folder URL built from the chosen path and flagged as a directory; every
                    // bookmark written below points to this one folder.
                    var url = new NSUrl(this.destinationDirectory.Path, true);

                    // 保存先フォルダー
                    var destinationScanKeyTypes = new List<PushScanSettingInfo.Types.ScanKeyType>();

                    // Each bookmark key without a valid stored URL gets the new folder. Keys other
                    // than Default are mapped back to their scan key type through ScanKeyTypeDic,
                    // and First throws if a key has no entry. Those types are the only ones whose
                    // device settings are rewritten below.
                    foreach (PushScanBookmarkService.BookmarkKey type in System.Enum.GetValues(typeof(PushScanBookmarkService.BookmarkKey)))
                    {
                        if (PushScanBookmarkService.LoadUrlWithValidation(type, this.ViewModel.deviceContext.DeviceInfoCapability) == null)
                        {
                            // A zero return counts as success; any other value is handled as a
                            // write failure.
                            if (PushScanBookmarkService.SaveUrl(type, this.ViewModel.deviceContext.DeviceInfoCapability, url) == 0)
                            {
                                if (type != PushScanBookmarkService.BookmarkKey.Default)
                                {
                                    destinationScanKeyTypes.Add(PushScanBookmarkService.ScanKeyTypeDic.First(item => item.Value == type).Key);
                                }
                            }
                            else
                            {
                                // ブックマークの作成/更新時にエラーが出た場合
                                new ScanKeyDialogFunction(this.ViewModel.deviceContext, IntPtr.Zero).Unregister().Wait();

                                // After a bookmark failure the registration is undone with a
                                // blocking wait, then the main thread dismisses the indicator,
                                // shows a write error and closes the dialog.
                                this.InvokeOnMainThread(() =>
                                {
                                    circleIndicatorDialogService.Dismiss();
                                    new ErrorDialogManager().ShowError(
                                        new ErrorInfo(
                                            Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE,
                                            Resources.APP_GENERIC_FILE_OPEN_ERROR_TITLE),
                                    null);
                                    if (this.ViewModel.CloseCommand.Executable)
                                    {
                                        this.ViewModel.CloseCommand.Execute();
                                    }
                                });
                                // Leaves the task at once, skipping the device update and the
                                // final dismiss, since the dismiss has already been queued above.
                                return;
                            }
                        }
                    }

                    // 登録済みクライアントがいなければ、端末に登録されているスキャンキー情報を取得
                    var deviceContext = this.ViewModel.deviceContext;
                    // The flag decides whether settings are written. Empty or missing scan key
                    // settings are first fetched from the device, and a false result from that
                    // fetch cancels the registration.
                    bool isSaveClient = false;
                    if (deviceContext.PushScanSettingInfo.ScanKeySettingsList == null || deviceContext.PushScanSettingInfo.ScanKeySettingsList.Count == 0)
                    {
                        isSaveClient = await deviceContext.SetScanKeySettingListAsync(null).ConfigureAwait(false);
                    }
                    else
                    {
                        isSaveClient = true;
                    }

                    if (isSaveClient)
                    {
                        // Only scan keys that just received a bookmark are rewritten; keys that
                        // already had a valid folder keep their device settings.
                        foreach (var scanKeyType in destinationScanKeyTypes)
                        {
                            // 保存先フォルダーだけ書き換えて端末に送信
                            var pushScanActionSetting = this.CreatePushScanActionSettingContainer(scanKeyType);

                            // スキャンキー情報保持メモリ
                            var scanParam = deviceContext.PushScanSettingInfo.ScanKeySettingsList[(int)scanKeyType].ScanParam;

                            // デバイス情報に書き込み
                            deviceContext.UpdatePushScanSettingInfo(pushScanActionSetting.FileActionSetting, scanParam, pushScanActionSetting.ScanKeyType);
                        }

                        // The updated context is saved through the device manager and then stored
                        // back on the view model. The dialog stays open and switches to the
                        // "after" panel, so a second OK runs CustomRegist.
                        await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext).ConfigureAwait(false);
                        this.ViewModel.deviceContext = deviceContext;
                        this.InvokeOnMainThread(() =>
                        {
                            this.ScanKeySettingAfterView.Hidden = false;
                            this.ScanKeySettingBeforeView.Hidden = true;
                        });
                    }
                    else
                    {
                        // Without scan key settings the new registration is undone; the indicator
                        // is still dismissed below.
                        new ScanKeyDialogFunction(this.ViewModel.deviceContext, IntPtr.Zero).Unregister().Wait();
                    }
                }

                // Reached on success, on a non-Success registration result and after an
                // unregister, so the indicator closes on every path except the bookmark failure,
                // which dismisses it itself.
                this.InvokeOnMainThread(() =>
                {
                    circleIndicatorDialogService.Dismiss();
                });
            });
            // Shown on the calling thread right after the background task is queued; the task's
            // dismiss calls run on the main thread too.
            circleIndicatorDialogService.Show(Resources.DEV_SETUP_DEVICE_MESSAGE);
        }

        /// <summary>
        /// カスタム登録
        /// </summary>
        private void CustomRegist()
        {
            // Checked sends the typed name and unchecked sends the default name; a mixed checkbox
            // state sends no update. The update runs in the background and is not awaited, so the
            // dialog can close before it finishes.
            string userPCName = this.PCNameTextField.StringValue;
            if (this.UseOtherPCNameCheckBox.State == NSCellStateValue.On)
            {
                Task.Run(async () => { await this.UpdateDevice(this.ViewModel.deviceContext, userPCName); }).ConfigureAwait(false);
            }
            else if (this.UseOtherPCNameCheckBox.State == NSCellStateValue.Off)
            {
                Task.Run(async () => { await this.UpdateDevice(this.ViewModel.deviceContext, PushScanSetupService.DefaultDisplayPCName); }).ConfigureAwait(false);
            }

            if (this.ViewModel.CloseCommand.Executable)
            {
                this.ViewModel.CloseCommand.Execute();
            }
        }

        /// <summary>
        /// 該当スキャンキーに付けられているプッシュスキャン設定構造体を作成する。
        /// </summary>
        /// <param name="scanKeyType">スキャンキー種別</param>
        /// <returns>スキャンキーが持つファイル処理ディクテーションを作成する。</returns>
        private PushScanActionSettingContainer CreatePushScanActionSettingContainer(PushScanSettingInfo.Types.ScanKeyType scanKeyType)
        {
            // 現在登録されているファイル処理ディクテーション
            var setting = this.ViewModel.deviceContext.PushScanSettingInfo.ScanKeySettingsList.FirstOrDefault(e => e.ScanKeyType == scanKeyType).FileActionSetting;
            // The existing file action for the scan key is looked up by matching ScanKeyType, not
            // by list position as in InitialRegist.
            PushScanActionSettingContainer pushScanActionSettingContainer;
            // A scan key with no saved file action gets a default one from
            // ScanKeyToFileActionDictionary; otherwise the saved setting is wrapped with its type.
            if (setting == null)
            {
                // 保存されていないスキャンキーは新規でファイル処理ディクテーションを作成し、そちらを使う
                pushScanActionSettingContainer = PushScanActionSettingContainer.CreateDefaultPushScanActionSetting(PushScanSettingDialogService.ScanKeyToFileActionDictionary[scanKeyType], scanKeyType);
            }
            else
            {
                // 保存されているスキャンキーは保持してるファイル処理ディクテーションをを使う
                pushScanActionSettingContainer = new PushScanActionSettingContainer(setting, scanKeyType);
            }

            return pushScanActionSettingContainer;
        }

        /// <summary>
        /// 登録関数
        /// </summary>
        /// <param name="deviceContext">デバイスコンテキスト</param>
        /// <param name="displayName">登録PC名</param>
        /// <returns>PushScan設定結果</returns>
        private async Task<Libraries.Common.Device.PushScanSettingResult> RegisterDevice(DeviceContext deviceContext, string displayName)
        {
            // Thin wrapper so InitialRegist can await the registration result; a new
            // ScanKeyDialogFunction is created per call.
            return await new ScanKeyDialogFunction(deviceContext, IntPtr.Zero).Register(displayName).ConfigureAwait(false);
        }

        /// <summary>
        /// 更新関数
        /// </summary>
        /// <param name="deviceContext">デバイスコンテキスト</param>
        /// <param name="displayName">登録PC名</param>
        /// <returns>タスク</returns>
        private async Task UpdateDevice(DeviceContext deviceContext, string displayName)
        {
            // Wrapper for CustomRegist that sends the display name through
            // UpdateDeviceContextAndPushScanSetting on a new ScanKeyDialogFunction.
            await new ScanKeyDialogFunction(deviceContext, IntPtr.Zero).UpdateDeviceContextAndPushScanSetting(displayName).ConfigureAwait(false);
        }

        /// <summary>
        /// スキャンキースクロールビューのスキャンキーの項目をスキャンキー設定ダイアログのビューモデルに通知する。
        /// </summary>
        /// <param name="obj">設定スキャンキー情報</param>
        [Export("ScanKeySettingButtonClicked:")]
        public void ScanKeySettingButtonClicked(MacScanKeySettingDisplayInfo obj)
        {
            // Called from the bound scan key list; passes the scan key type of the wrapped
            // original entry, and does nothing when the command cannot run.
            if (this.ViewModel.ItemSelectedCommand.CanExecute())
            {
                this.ViewModel.ItemSelectedCommand.Execute(obj.originInfo.ScanKeyType);
            }
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            // Watches text changes of PCNameTextField only, registered once on first appearance;
            // the token is kept so OnWindowClose can remove exactly this observer.
            this.didTextFieldChangeToken = NSNotificationCenter.DefaultCenter.AddObserver(
                NSControl.TextDidChangeNotification,
                (action) => this.DidTextFieldChangeAction(action),
                this.PCNameTextField
                );
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // Removing the observer stops further callbacks into this controller once its window
            // closes.
            NSNotificationCenter.DefaultCenter.RemoveObserver(this.didTextFieldChangeToken);
        }

        private void DidTextFieldChangeAction(NSNotification obj)
        {
            // Rewrites the field on every edit. Everything except ASCII letters, digits and spaces
            // is removed, so "My-PC 2!" becomes "MyPC 2", and the result is cut to limitByteCount
            // characters. Only one-byte UTF-8 characters remain, so that length also limits the
            // byte count.
            if (obj.Object != null && obj.Object is NSTextField)
            {
                var textField = obj.Object as NSTextField;
                var text = textField.StringValue;

                // 入力文字規制
                text = Regex.Replace(text, @"[^a-zA-Z0-9 ]+", string.Empty);      // 半角英数字、半角スペースのみ
                // 最大文字数およびバイト数制限
                if (text.Length > PushScanSetupService.limitByteCount)
                {
                    text = text.Remove(PushScanSetupService.limitByteCount);
                }

                // Writing the filtered text back replaces what the user typed; OK is then checked
                // again because the field may now be empty.
                textField.StringValue = text;
                this.ValidateOKButton();
            }
        }

        /// <summary>
        /// OKボタンの表示チェック
        /// </summary>
        private void ValidateOKButton()
        {
            // OK is disabled when a custom name is required but empty, or when no save folder path
            // exists; for example, checked with an empty name disables it even when a folder is
            // chosen.
            if ((this.UseOtherPCNameCheckBox.State == NSCellStateValue.On && this.PCNameTextField.StringValue.Equals(string.Empty)) ||
                   (this.destinationDirectory.Path.Equals(string.Empty)))
            {
                // その他のPC名変更にチェックが入っており、PC名入力が空白の場合
                // または保存先フォルダーが取得できていない場合
                this.OKButton.Enabled = false;
            }
            else
            {
                this.OKButton.Enabled = true;
            }
        }

        #region Outlets
        /// <summary>
        /// Outlets connected from the ScanKeySettingDialogView layout.
        /// </summary>
        [Outlet]
        NSView BorderLine { get; set; }

        [Outlet]
        NSButton BrowseButton { get; set; }

        [Outlet]
        NSTextField DefaultDirectoryGuidanceTextField { get; set; }

        [Outlet]
        NSTextField DetailGuidanceTextField { get; set; }

        [Outlet]
        NSImageView DirectoryImageView { get; set; }

        [Outlet]
        NSImageView GuidanceImageView { get; set; }

        [Outlet]
        NSTextField GuidanceTextField { get; set; }

        [Outlet]
        NSButton OKButton { get; set; }

        [Outlet]
        NSTextField PCNameGuidanceTextField { get; set; }

        [Outlet]
        NSTextField PCNameTextField { get; set; }

        [Outlet]
        NSTextField PCNameTitleTextField { get; set; }

        [Outlet]
        NSTextField PCNameUSBGuidanceTextField { get; set; }

        [Outlet]
        NSTextField SavePathTextField { get; set; }

        [Outlet]
        NSTextField SavePathTitleTextField { get; set; }

        [Outlet]
        NSView ScanKeySettingAfterView { get; set; }

        [Outlet]
        NSView ScanKeySettingBeforeView { get; set; }

        [Outlet]
        NSView ScanKeySettingCommonView { get; set; }

        [Outlet]
        CustomScrollView ScanKeyTypeScrollView { get; set; }

        [Outlet]
        NSButton UseOtherPCNameCheckBox { get; set; }
        #endregion

        /// <summary>
        /// 保存先フォルダー参照ボタンクリック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        [Action("BrowseButtonClicked:")]
        private void BrowseButtonClicked(NSButton sender)
        {
            // Opens the folder picker at the current folder. Only NoError with a non-null
            // directory replaces destinationDirectory and refreshes text, colour, icon and OK
            // state; NoError with null changes nothing.
            var externalFileOpenService = new ExternalFileOpenService();
            FileSystemResult<IDirectory> result = externalFileOpenService.GetSelectDirectory(this.destinationDirectory.Path);

            if (result.Error == Core.Services.FileSystemError.NoError)
            {
                if (result.Value != null)
                {
                    // エラーがなく、選択されたディレクトリが取得できている場合保存する
                    this.destinationDirectory = result.Value;
                    this.SavePathTextField.StringValue = DirectoryPathToLocalizedDirectoryNameCoverter.GetLocalizedDirectoryName(this.destinationDirectory);
                    this.SavePathTextField.TextColor = DirectoryPathToTextColorConverter.GetDirectoryPathColor(destinationDirectory);
                    this.ChangeSaveDirectoryDisplay();
                    this.ValidateOKButton();
                }
            }
            else
            {
                // 参照エラーが発生
                if (this.errorDialogManager == null)
                {
                    // The error dialog manager is created on the first error and then reused.
                    this.errorDialogManager = new ErrorDialogManager();
                }
                this.errorDialogManager.ShowReadError(result.Error);
            }
        }

        /// <summary>
        /// 「OK」ボタンクリック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        [Action("OKButtonClicked:")]
        private void OKButtonClicked(NSButton sender)
        {
            // The visible panel decides the action: "before" runs InitialRegist and "after" runs
            // CustomRegist; if both or neither are hidden, OK does nothing.
            if (!this.ScanKeySettingBeforeView.Hidden && this.ScanKeySettingAfterView.Hidden)
            {
                // Initial
                this.InitialRegist();
            }
            else if (this.ScanKeySettingBeforeView.Hidden && !this.ScanKeySettingAfterView.Hidden)
            {
                // Custom
                this.CustomRegist();
            }
        }

        /// <summary>
        /// 「その他のPC名前を使用する」チェックボックスのイベント登録
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        [Action("UseOtherPCNameCheckBoxClicked:")]
        private void UseOtherPCNameCheckBoxClicked(NSObject sender)
        {
            // Updates the name controls first, since unchecking resets the name to the default,
            // and then checks the OK button again.
            this.ChangePCNameTextFields();
            this.ValidateOKButton();
        }

        /// <summary>
        /// Releases the UI controls.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            // Disposes each outlet and sets it to null; the null checks make a second call do
            // nothing.
            if (PCNameGuidanceTextField != null)
            {
                PCNameGuidanceTextField.Dispose();
                PCNameGuidanceTextField = null;
            }
            if (PCNameTextField != null)
            {
                PCNameTextField.Dispose();
                PCNameTextField = null;
            }
            if (PCNameTitleTextField != null)
            {
                PCNameTitleTextField.Dispose();
                PCNameTitleTextField = null;
            }
            if (PCNameUSBGuidanceTextField != null)
            {
                PCNameUSBGuidanceTextField.Dispose();
                PCNameUSBGuidanceTextField = null;
            }
            if (UseOtherPCNameCheckBox != null)
            {
                UseOtherPCNameCheckBox.Dispose();
                UseOtherPCNameCheckBox = null;
            }
            if (BorderLine != null)
            {
                BorderLine.Dispose();
                BorderLine = null;
            }
            if (BrowseButton != null)
            {
                BrowseButton.Dispose();
                BrowseButton = null;
            }
            if (DefaultDirectoryGuidanceTextField != null)
            {
                DefaultDirectoryGuidanceTextField.Dispose();
                DefaultDirectoryGuidanceTextField = null;
            }
            if (DetailGuidanceTextField != null)
            {
                DetailGuidanceTextField.Dispose();
                DetailGuidanceTextField = null;
            }
            if (DirectoryImageView != null)
            {
                DirectoryImageView.Dispose();
                DirectoryImageView = null;
            }
            if (GuidanceImageView != null)
            {
                GuidanceImageView.Dispose();
                GuidanceImageView = null;
            }
            if (GuidanceTextField != null)
            {
                GuidanceTextField.Dispose();
                GuidanceTextField = null;
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
                OKButton = null;
            }
            if (SavePathTextField != null)
            {
                SavePathTextField.Dispose();
                SavePathTextField = null;
            }
            if (SavePathTitleTextField != null)
            {
                SavePathTitleTextField.Dispose();
                SavePathTitleTextField = null;
            }
            if (ScanKeySettingAfterView != null)
            {
                ScanKeySettingAfterView.Dispose();
                ScanKeySettingAfterView = null;
            }
            if (ScanKeySettingBeforeView != null)
            {
                ScanKeySettingBeforeView.Dispose();
                ScanKeySettingBeforeView = null;
            }
            if (ScanKeySettingCommonView != null)
            {
                ScanKeySettingCommonView.Dispose();
                ScanKeySettingCommonView = null;
            }
            if (ScanKeyTypeScrollView != null)
            {
                ScanKeyTypeScrollView.Dispose();
                ScanKeyTypeScrollView = null;
            }
        }
    }
}
