/*
 * Backs the drop-colour dialog: DropColor picks the colour to drop and, when it is
 * DROPCOLOR_CUSTOM, enables SettingCommand, which opens a custom-colour dialog through
 * IDropOutCustomColorDialogService. This view model passes itself to that dialog as the listener,
 * so the result comes back through ColorSelected, which stores the chosen colour in
 * DropOutCustomColor, or through Canceled, which changes nothing. Both properties read and write
 * the shared CurrentUIScanDisplaySetting, and each setter acts only when the value really changes.
 * The constructor resolves both services before Title or the command can be used.
 */
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// 色落とし選択Plus設定表示用ビューモデル
    /// </summary>
    public class DropColorSelectSettingViewModel : AdvancedScanOptionSettingViewModelBase, IDropOutCustomColorDialogServiceListener
    {
        /// <summary>
        /// Created on first read of SettingCommand and reused afterwards.
        /// </summary>
        private ElravoMvxCommand _settingCommand;
        private IDisplayStringService _displayStringService;
        private IDropOutCustomColorDialogService _colorDialogService;

        /// <summary>
        /// 画面タイトルの文言
        /// </summary>
        public override string Title => this._displayStringService.GetString("SCN_DROP_COLOR_SELECT_WINDOWTITLE");

        /// <summary>
        /// 選択された色
        /// </summary>
        public Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor DropColor
        {
            get { return CurrentUIScanDisplaySetting.DropColor; }
            set
            {
                // Skips storing and notifying when the colour is unchanged.
                if (CurrentUIScanDisplaySetting.DropColor != value)
                {
                    CurrentUIScanDisplaySetting.DropColor = value;
                    RaisePropertyChanged(() => DropColor);
                    // The command's can-execute test depends on DropColor, so it must be
                    // re-evaluated here or the button would keep its old enabled state.
                    SettingCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// カスタム登録色
        /// </summary>
        public Common.Descriptor.Element.DropOutCustomColor DropOutCustomColor
        {
            get { return CurrentUIScanDisplaySetting.DropOutCustmColor; }
            set
            {
                // Compares references, not contents, so a new instance holding the same colour is
                // still stored and notified.
                if ((object)CurrentUIScanDisplaySetting.DropOutCustmColor != (object)value)
                {
                    CurrentUIScanDisplaySetting.DropOutCustmColor = value;
                    RaisePropertyChanged(() => DropOutCustomColor);
                }
            }
        }

        /// <summary>
        /// Whether the custom colour option is hidden, as the front end's IDropColorSelectSettingService says.
        /// </summary>
        public bool DropColorCustomHidden => RDI.Resolve<IDropColorSelectSettingService>().DropColorCustomHidden();

        #region [登録色設定ダイアログ表示]

        /// <summary>
        /// ダイアログ表示コマンド
        /// </summary>
        public ElravoMvxCommand SettingCommand
        {
            get
            {
                // The execute and can-execute delegates are bound once; the can-execute one reads
                // DropColor each time it is evaluated.
                this._settingCommand = this._settingCommand ?? new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);

                    // When no custom colour has been stored yet, the dialog gets one built from a
                    // fresh builder without setting anything, so it never receives null.
                    this._colorDialogService.ShowDialog(this.DropOutCustomColor ?? Common.Descriptor.Element.DropOutCustomColor.CreateBuilder().Build(), this);
                },
                () => this.DropColor == Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_CUSTOM);

                return this._settingCommand;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uiScanDisplayCapability">UI表示用ScanCapability</param>
        /// <param name="currentUIScanDisplaySetting">UI表示用現在設定</param>
        /// <param name="defaultUIScanDisplaySetting">UI表示用初期設定</param>
        public DropColorSelectSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            this._displayStringService = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();
            // Resolved here so SettingCommand can open the dialog.
            this._colorDialogService = RDI.Resolve<IDropOutCustomColorDialogService>();

            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
        }

        /// <summary>
        /// 設定値を取得する
        /// </summary>
        /// <returns>当ビューモデルでカスタマイズされた設定値</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            // Returns the same instance the setters wrote into.
            return this.CurrentUIScanDisplaySetting;
        }

        /// <summary>
        /// 設定値を初期化する
        /// </summary>
        public override void Reset()
        {
            // DropColor is restored first, which also refreshes whether SettingCommand can run.
            this.DropColor = this.DefaultUIScanDisplaySetting.DropColor;
            this.DropOutCustomColor = this.DefaultUIScanDisplaySetting.DropOutCustmColor;
        }

        #region [IDropOutCustomColorDialogServiceListener メンバー]
        /// <summary>
        /// Listener callback from the colour dialog; storing through the property raises the change
        /// notification.
        /// </summary>
        public void ColorSelected(Common.Descriptor.Element.DropOutCustomColor customColor)
        {
            this.DropOutCustomColor = customColor;
        }

        /// <summary>
        /// A cancelled dialog leaves the stored custom colour untouched.
        /// </summary>
        public void Canceled()
        {
        }
        #endregion
    }
}
