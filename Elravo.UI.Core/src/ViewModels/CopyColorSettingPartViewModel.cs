/*
 * Holds the color-or-monochrome choice for a copy job and exposes it to the view. The two commands
 * each write a trace log entry and then set ColorModeChecked to color or mono, and that property
 * notifies the view only when the value really changes. Initialize and Reset both store the given
 * UICopySetting as CurrentUICopySetting and load the choice from its ColorMode. UpdateExclustion
 * separately marks the part valid or invalid from the exclusion data.
 */
namespace Elravo.UI.Core.ViewModels
{
    using Elravo.Common;
    using Elravo.Common.Descriptor.Element;
    using Elravo.UI.Core.ValueObjects;
    using System;
    using Common.Log;
    using Core.Services;

    /// <summary>
    /// 説明：カラー／モノクロの設定ビューモデル
    /// </summary>
    public class CopyColorSettingPartViewModel : CopyCababilitiesViewModelBase
    {
        /// <summary>
        /// カラーモードをカラーに変更するコマンド
        /// </summary>
        private ElravoMvxCommand changeRemoveBackgroundStatusToColorCommand;

        /// <summary>
        /// Gets the ChangeRemoveBackgroundStatusToColorCommand.
        /// カラーモードをカラーに変更するためのコマンド
        /// </summary>
        public ElravoMvxCommand ChangeRemoveBackgroundStatusToColorCommand
        {
            get
            {
                // The command is built on first read and cached in the field, so every later read
                // returns the same instance the view is bound to.
                return this.changeRemoveBackgroundStatusToColorCommand ?? (this.changeRemoveBackgroundStatusToColorCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TRACE, "TraceCommand", LogOutput.TypeMethodTrace, null);
                    // This runs only after the trace write has completed. Selecting color while
                    // color is already chosen raises no notification.
                    ColorModeChecked = CopyColorMode.COLORMODE_COLOR;
                }));
            }
        }

        /// <summary>
        /// カラーモードをモノクロに変更するコマンド
        /// </summary>
        private ElravoMvxCommand changeRemoveBackgroundStatusToMonoCommand;

        /// <summary>
        /// Gets the ChangeRemoveBackgroundStatusToMonoCommand.
        /// カラーモードをモノクロに変更するためのコマンド
        /// </summary>
        public ElravoMvxCommand ChangeRemoveBackgroundStatusToMonoCommand
        {
            get
            {
                // The command is cached on first read in the same way as the color command.
                return this.changeRemoveBackgroundStatusToMonoCommand ?? (this.changeRemoveBackgroundStatusToMonoCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TRACE, "TraceCommand", LogOutput.TypeMethodTrace, null);
                    ColorModeChecked = CopyColorMode.COLORMODE_MONO;
                }));
            }
        }

        /// <summary>
        /// 説明：選択中のカラーモードをしまっておく変数
        /// </summary>
        private CopyColorMode colorModeChecked;

        /// <summary>
        /// 説明：選択中のカラーモードをしまっておく変数のプロパティ
        /// </summary>
        public CopyColorMode ColorModeChecked
        {
            get
            {
                return this.colorModeChecked;
            }

            set
            {
                // Comparing first keeps a repeated selection of the same mode from raising
                // PropertyChanged.
                if (this.colorModeChecked != value)
                {
                    this.colorModeChecked = value;
                    this.RaisePropertyChanged(() => this.ColorModeChecked);
                }
            }
        }

        /// <summary>
        /// 説明：初期化
        /// 　　　　　　1.ColorModeCheckedの初期化
        /// </summary>
        /// <param name="UICurrentCopySetting">初期化で使用するUI設定値</param>
        public void Initialize(UICopySetting UICurrentCopySetting)
        {
            // 現在値の登録
            this.CurrentUICopySetting = UICurrentCopySetting;

            // カラーモードの初期値は現在の設定値から取得する
            this.ColorModeChecked = CurrentUICopySetting.ColorMode;
        }

        /// <summary>
        /// 説明：IsValidと必要があればErrorMessageを更新します
        /// IsValid: 現在設定でこの機能が排他されていないかどうか
        /// ErrorMessage: 排他されている場合、その設定に対応するエラーメッセージ
        ///               排他されていない場合、null
        /// </summary>
        /// <param name="exclustionTuple">排他設定の情報</param>
        public override void UpdateExclustion(AdvancedCopySettingValidity exclustionTuple)
        {
            // 排他設定のチェック
            this.IsValid = true;
            // Resetting to valid first means that a null tuple, a null ColorMode entry or an
            // allowed mode leaves no stale error from an earlier call.
            this.ErrorMessage = null;

            // エラーチェックを実行
            if (exclustionTuple != null && exclustionTuple.ColorMode != null && !exclustionTuple.ColorMode.Item1)
            {
                // A ColorMode entry whose Item1 is false makes the part invalid and shows its
                // Item2 as the message. When Item1 is true, the part stays valid and Item2 is
                // ignored.
                this.IsValid = false;
                this.ErrorMessage = exclustionTuple.ColorMode.Item2;
            }
        }

        /// <summary>
        /// 設定値を受け取り、
        /// ビューモデルの表示内容をリセットする。
        /// </summary>
        /// <param name="newSetting">設定値</param>
        public override void Reset(UICopySetting newSetting)
        {
            // 設定値から、ビューモデルの情報を更新する
            this.CurrentUICopySetting = newSetting;
            // The new setting must not be null, because its ColorMode is read right away. The
            // assignment notifies the view only if the mode differs from the current one.
            this.ColorModeChecked = this.CurrentUICopySetting.ColorMode;
        }
    }
}
