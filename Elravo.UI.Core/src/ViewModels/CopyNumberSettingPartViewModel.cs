/*
 * Holds the copy count shown on the copy-count panel and keeps it inside the Min to Max range of
 * CurrentUICopyCapability.NumCopiesList.Items. The plus and minus commands step the value by one.
 * The enter and lost-focus commands clamp a typed value to the range. Initialize must run first:
 * it sets the capability and job setting, loads Copy from the setting, and only then subscribes to
 * PropertyChanged, so each later change of Copy is written back to CurrentUICopySetting.NumCopies.
 * UpdateExclustion and Reset override the shared base to update the error state and the bound
 * setting.
 */
using System;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Linq;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// 複写出力部数設定パネルを管理するクラスです。
    /// </summary>
    public class CopyNumberSettingPartViewModel : CopyCababilitiesViewModelBase
    {
        /// <summary>
        /// Backing field for Copy. The enter and lost-focus commands read it directly before
        /// clamping.
        /// </summary>
        private int copy;

        /// <summary>
        /// 複写出力部数を取得または設定します。
        /// </summary>
        /// <value>
        /// 複写出力部数。
        /// </value>
        public int Copy
        {
            get { return copy; }
            // Acts only when the value differs, so assigning the same count raises no
            // notification. Both step commands re-evaluate CanExecute here. For example, with Max
            // 99, reaching 99 disables plus, and going from Min 1 to 2 enables minus.
            set
            {
                if (copy != value)
                {
                    copy = value;
                    RaisePropertyChanged(() => this.Copy);

                    this.CopyMinusCommand.RaiseCanExecuteChanged();
                    this.CopyPlusCommand.RaiseCanExecuteChanged();
                }
            }
        }

        private ElravoMvxCommand copyPlusCommand;

        /// <summary>
        /// 複写出力部数を“＋1”にする設定コマンドを取得します。
        /// </summary>
        /// <value>
        /// 複写出力部数を“＋1”にする設定コマンド。
        /// </value>
        public ElravoMvxCommand CopyPlusCommand
        {
            get
            {
                // Created once on first access and cached. The trace log write is awaited before
                // the count changes, and the command stays disabled until a capability is set.
                return copyPlusCommand ?? (copyPlusCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand,
                        nameof(LogOutput.Event.TraceCommand), (uint)LogOutput.Event.TraceCommand);
                    CopyPlusExecute();
                },
                () =>
                {
                    return CurrentUICopyCapability != null ? CopyPlusCanExecute() : false;
                }));
            }
        }

        /// <summary>
        ////複写出力部数を“＋1”にする設定コマンドを実行します。
        /// </summary>
        private void CopyPlusExecute()
        {
            // Repeats the CanExecute bound check, so the count never passes Max even when executed
            // without a prior check.
            if (this.Copy < this.CurrentUICopyCapability.NumCopiesList.Items.Max)
            {
                this.Copy++;
            }
        }

        /// <summary>
        /// 複写出力部数を“＋1”にする設定コマンドが実行可能であるかどうかを判定に伴う情報です。
        /// </summary>
        /// <returns>実行可能な場合はtrue、それ以外はfalse</returns>
        private bool CopyPlusCanExecute()
        {
            return this.Copy < this.CurrentUICopyCapability.NumCopiesList.Items.Max;
        }

        private ElravoMvxCommand copyMinusCommand;

        /// <summary>
        /// 複写出力部数を“－1”にする設定コマンドを取得します。
        /// </summary>
        /// <value>
        /// 複写出力部数を“－1”にする設定コマンド。
        /// </value>
        public ElravoMvxCommand CopyMinusCommand
        {
            get
            {
                // Mirrors CopyPlusCommand but steps down. It is disabled while no capability is
                // set or while the count is at Min.
                return copyMinusCommand ?? (copyMinusCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand,
                        nameof(LogOutput.Event.TraceCommand), (uint)LogOutput.Event.TraceCommand);
                    CopyMinusExecute();
                },
                () =>
                {
                    return CurrentUICopyCapability != null ? CopyMinusCanExecute() : false;
                }));
            }
        }

        /// <summary>
        ////複写出力部数を“－1”にする設定コマンドを実行します。
        /// </summary>
        private void CopyMinusExecute()
        {
            if (this.Copy > this.CurrentUICopyCapability.NumCopiesList.Items.Min)
            {
                this.Copy--;
            }
        }

        /// <summary>
        /// 複写出力部数を“－1”にする設定コマンドが実行可能であるかどうかを判定に伴う情報です。
        /// </summary>
        /// <returns>実行可能な場合はtrue、それ以外はfalse</returns>
        private bool CopyMinusCanExecute()
        {
            return this.Copy > this.CurrentUICopyCapability.NumCopiesList.Items.Min;
        }

        // == 数値入力処理実施後処理 ==
        private ElravoMvxCommand copyNumEnterCommand;
        /// <summary>
        /// Runs after numeric entry ends. It has no CanExecute predicate, so it needs a non-null
        /// capability whenever it executes.
        /// </summary>
        public ElravoMvxCommand CopyNumEnterCommand
        {
            get
            {
                return this.copyNumEnterCommand ?? (copyNumEnterCommand = new ElravoMvxCommand(() =>
                {
                    var min = this.CurrentUICopyCapability.NumCopiesList.Items.Min;
                    var max = this.CurrentUICopyCapability.NumCopiesList.Items.Max;

                    // Clamps the typed value. With Min 1 and Max 99, 150 becomes 99 and 0 becomes
                    // 1, while in-range values stay unchanged.
                    if (this.copy > max)
                    {
                        this.Copy = max;
                    }
                    else if (this.copy < min)
                    {
                        this.Copy = min;
                    }
                    // Raised even when Copy did not change, so the view re-reads the value. This
                    // also triggers the write-back handler for NumCopies.
                    this.RaisePropertyChanged(() => this.Copy);
                }));
            }
        }

        private ElravoMvxCommand copyNumLostFocusCommand;
        /// <summary>
        /// Applies the same clamping as CopyNumEnterCommand when the input field loses focus.
        /// </summary>
        public ElravoMvxCommand CopyNumLostFocusCommand
        {
            get
            {
                return this.copyNumLostFocusCommand ?? (copyNumLostFocusCommand = new ElravoMvxCommand(() =>
                {
                    var min = this.CurrentUICopyCapability.NumCopiesList.Items.Min;
                    var max = this.CurrentUICopyCapability.NumCopiesList.Items.Max;

                    if (this.copy > max)
                    {
                        this.Copy = max;
                    }
                    else if (this.copy < min)
                    {
                        this.Copy = min;
                    }
                    this.RaisePropertyChanged(() => this.Copy);
                }));
            }
        }

        /// <summary>
        ///  複写機能画面／付帯処理等の複写出力部数を画面上に表示するために機能ボックスに関する情報を基に、現在複写ジョブの設定値の情報を初期化する。
        /// </summary>
        /// <param name="capability">複写機能画面／付帯処理等の複写出力部数に関連する機能設定情報です。</param>
        /// <param name="uICopySetting">複写ジョブの情報です。</param>
        public void Initialize(UICopyCapability capability, UICopySetting uICopySetting)
        {
            // Both must be set before UpdataUI, which reads NumCopies, and before either step
            // command can execute.
            CurrentUICopyCapability = capability;
            CurrentUICopySetting = uICopySetting;

            //---- UIの更新を呼び出す
            this.UpdataUI();

            // Subscribed after the initial load, so loading the value does not write back. From
            // then on the handler updates whichever CurrentUICopySetting is current, including one
            // swapped in by Reset.
            this.PropertyChanged += NumbewSetting_PropertyChanged;
        }
        /// <summary>
        /// 複写ジョブの設定値情報に基づき、“複写出力部数”の画面情報を更新します。
        /// </summary>
        private void UpdataUI()
        {
            // Assigning through the property raises change notifications and refreshes both step
            // commands' CanExecute.
            this.Copy = CurrentUICopySetting.NumCopies;
        }

        /// <summary>
        /// “複写出力部数”の値が画面上において、修正された場合に、複写ジョブの設定情報に対し、更新を行う。
        /// </summary>
        /// <param name="sender">イベントが実行される要素を表す参照。</param>
        /// <param name="e">プロパティ変更ニュースで発生したイベントに関する情報です。</param>
        private void NumbewSetting_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Copy changes are copied into the job setting; other property notifications are
            // ignored.
            if (e.PropertyName == nameof(this.Copy))
            {
                CurrentUICopySetting.NumCopies = this.Copy;
            }
        }
        /// <summary>
        /// 設定値を変更したことに伴い、排他状態情報を更新します。
        /// </summary>
        /// <param name="exclustionTuple">設定値を変更したことに伴う、排他状態の情報です。</param>
        public override void UpdateExclustion(AdvancedCopySettingValidity exclustionTuple)
        {
            // Starts valid with no message, so an earlier error is cleared when the tuple is null,
            // its NumCopies entry is null, or the entry reports valid.
            this.IsValid = true;
            this.ErrorMessage = null;

            if (exclustionTuple != null)
            {
                if (exclustionTuple.NumCopies != null)
                {
                    // Item1 false marks the count invalid, and Item2 supplies the error message.
                    if (!exclustionTuple.NumCopies.Item1)
                    {
                        this.IsValid = false;
                        this.ErrorMessage = exclustionTuple.NumCopies.Item2;
                    }
                }
            }
        }

        /// <summary>
        /// 複写ジョブの設定情報をリセットに伴い、実際の新しい情報を初期化する。
        /// </summary>
        /// <param name="newSetting">リセットされたの複写ジョブの情報です。</param>
        public override void Reset(UICopySetting newSetting)
        {
            // The capability is kept. Only the setting is replaced and the count reloaded from it,
            // which also writes the same value back through the handler.
            CurrentUICopySetting = newSetting;

            this.UpdataUI();
        }
    }
}
