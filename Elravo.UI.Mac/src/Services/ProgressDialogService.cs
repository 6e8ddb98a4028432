/*
 * Shows a progress dialog and keeps the Mac from sleeping while it is open. Every Show overload
 * stores the listener, builds a fresh ProgressViewModel, wraps it in a window and starts the sleep
 * disabler before showing. Dismiss stops the disabler before the base class closes the window. In
 * between, the Update and Set methods push text, progress and button visibility into the current
 * view model.
 */
using System;
using AppKit;
using CoreGraphics;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views;
using Elravo.UI.Core.ViewModels;


namespace Elravo.UI.Mac.Services
{
  /// <summary>
  /// 進捗表示ダイアログサービスクラス
  /// </summary>
  public class ProgressDialogService : ElravoDialogServiceBase, IProgressDialogService
  {
    /// <summary>
    /// This and the next two fields are replaced together on each Show; GetListener returns the
    /// listener of the latest dialog.
    /// </summary>
    private IProgressDialogListener progressDialogListener;
    private NSWindow progressWindow;
    private ProgressViewModel progressViewModel;
    /// <summary>
    /// Resolved at most once, on the first Show while the service is registered, and kept for later
    /// Start and Stop calls.
    /// </summary>
    private ISleepDisablerService sleepService;

    /// <summary>
    /// リスナを取得します
    /// </summary>
    /// <returns>リスナ</returns>
    public IProgressDialogListener GetListener()
    {
      return this.progressDialogListener;
    }

    /// <summary>
    /// ダイアログを表示します
    /// </summary>
    /// <param name="listener">リスナ</param>
    /// <param name="title">ダイアログのタイトル</param>
    /// <param name="cancelButtonTitle">ダイアログのキャンセルボタンタイトル</param>
    /// <param name="message">内容メッセージ</param>
    /// <param name="subMessage">補足メッセージ</param>
    public void Show(IProgressDialogListener listener, string title, string cancelButtonTitle, string message, string subMessage)
    {
      // This overload always asks for a determinate bar and leaves the extra button titles at
      // their empty defaults.
      this.Show(listener, title, cancelButtonTitle, message, subMessage, false);
    }

    /// <summary>
    /// ダイアログを表示します
    /// </summary>
    /// <param name="listener">リスナ</param>
    /// <param name="title">ダイアログのタイトル</param>
    /// <param name="cancelButtonTitle">ダイアログのキャンセルボタンタイトル</param>
    /// <param name="message">内容メッセージ</param>
    /// <param name="subMessage">補足メッセージ</param>
    /// <param name="isIndeterminate">プログレスバーの進捗表示の状態</param>
    public void Show(IProgressDialogListener listener, string title, string cancelButtonTitle, string message, string subMessage, bool isIndeterminate, string finishButtonTitle = "", string nextScanTwoinoneButtonTitle = "", string finishTwoinoneButtonTitle = "")
    {
        this.progressDialogListener = listener;
        // The view model is stored before CreateWindow because CreateWindow binds the controller
        // to this field.
        this.progressViewModel = new ProgressViewModel(this, title, cancelButtonTitle, message, subMessage, isIndeterminate, finishButtonTitle, nextScanTwoinoneButtonTitle, finishTwoinoneButtonTitle);
        this.progressWindow = this.CreateWindow(this.progressViewModel);
        // The sleep disabler starts before the window is shown, so it runs for the whole time the
        // dialog is up.
        this.StartSleepDisabler();

        this.Show(this.progressWindow, true);
    }

    /// <summary>
    /// ダイアログを表示します
    /// </summary>
    /// <param name="listener">リスナ</param>
    /// <param name="isCancelButtonShow">キャンセルボタン表示フラグ</param>
    /// <param name="title">ダイアログのタイトル</param>
    /// <param name="cancelButtonTitle">ダイアログのキャンセルボタンタイトル</param>
    /// <param name="message">内容メッセージ</param>
    /// <param name="subMessage">補足メッセージ</param>
    public void Show(IProgressDialogListener listener, bool isCancelButtonShow, string title, string cancelButtonTitle, string message, string subMessage)
    {
      this.progressDialogListener = listener;
      // This overload always passes true for the indeterminate flag and then applies the cancel
      // button flag.
      this.progressViewModel = new ProgressViewModel(this, title, cancelButtonTitle, message, subMessage, true);
      this.progressViewModel.ShouldShowCancelButton = isCancelButtonShow;
      this.progressWindow = this.CreateWindow(this.progressViewModel);
      this.StartSleepDisabler();

      this.Show(this.progressWindow, true);
    }

    /// <summary>
    /// スリープ抑止開始
    /// </summary>
    private void StartSleepDisabler()
    {
      // The log write is waited on synchronously. When ISleepDisablerService is not registered,
      // sleepService stays null and Start is skipped.
      LogOutput.LogWriteAsync(LogOutput.Event.ProgressDialog, "Start Sleep disabler").Wait();
      if (null == sleepService
        && Common.DI.RDI.IsRegistered<ISleepDisablerService>())
      {
        sleepService = Common.DI.RDI.Resolve<ISleepDisablerService>();
      }
      sleepService?.Start();
    }

    /// <summary>
    /// スリープ抑止停止
    /// </summary>
    private void StopSleepDisabler()
    {
      // Stop runs only if StartSleepDisabler resolved a service earlier.
      LogOutput.LogWriteAsync(LogOutput.Event.ProgressDialog, "Stop Sleep disabler").Wait();
      sleepService?.Stop();
    }

    /// <summary>
    /// ダイアログを閉じます
    /// </summary>
    public override void Dismiss()
    {
      // Sleep is allowed again before the base class closes the window.
      StopSleepDisabler();
      base.Dismiss();
    }

    /// <summary>
    /// ウインドウ（ビュー）を作成します
    /// </summary>
    /// <param name="viewModel">ウインドウのビューモデル</param>
    /// <returns>ウインドウ</returns>
    private NSWindow CreateWindow(MvvmCross.ViewModels.MvxViewModel viewModel)
    {
      // Binds the controller to the progressViewModel field, so Show must set that field first;
      // the window title also comes from that view model.
      var progressViewController = ViewUtil.CreateViewController<ProgressViewModel, ProgressViewController>();
      progressViewController.ViewModel = this.progressViewModel;

      var progressDialogController = new ProgressDialogController(progressViewController, this.progressViewModel.Title);
      return progressDialogController.Window;
    }

    /// <summary>
    /// 表示メッセージ文字列を更新します
    /// </summary>
    /// <param name="message">メッセージ文字列</param>
    public void UpdateMessage(string message)
    {
      // Before the first Show there is no view model and the call is ignored; the other Update
      // methods use the same guard.
      if (this.progressViewModel != null)
      {
        this.progressViewModel.Message = message;
      }
    }

    /// <summary>
    /// 進捗表示の進捗値を更新します
    /// </summary>
    /// <param name="progress">進捗値</param>
    public void UpdateProgress(int progress)
    {
      if (this.progressViewModel != null)
      {
        this.progressViewModel.Progress = progress;
      }
    }

    /// <summary>
    /// 表示メッセージ文字列を更新します
    /// </summary>
    /// <param name="message">表示メッセージ文字列</param>
    public void UpdateProgressMessage(string message)
    {
      // Does the same as UpdateMessage; both write the Message property.
      if (this.progressViewModel != null)
      {
        this.progressViewModel.Message = message;
      }
    }

    /// <summary>
    /// 補足メッセージ文字列を更新します
    /// </summary>
    /// <param name="message">補足メッセージ文字列</param>
    public void UpdateSubMessage(string message)
    {
      if (this.progressViewModel != null)
      {
        this.progressViewModel.SubMessage = message;
      }
    }

    /// <summary>
    /// ダイアログのタイトルを更新します
    /// </summary>
    /// <param name="title">タイトル</param>
    public void UpdateTitle(string title)
    {
      // The title is written to both the view model and the window, each behind its own null
      // check.
      if (this.progressViewModel != null)
      {
        this.progressViewModel.Title = title;
      }

      if (this.progressWindow != null)
      {
        this.progressWindow.Title = title;
      }
    }

    /// <summary>
    /// ダイアログのプログレスバーを表示/非表示にします
    /// </summary>
    /// <param name="shouldShow">表示する場合はtrue、非表示の場合はfalse</param>
    public void SetProgressBarVisibility(bool shouldShow)
    {
        // Unlike the Update methods this has no null check, so calling it before any Show throws a
        // NullReferenceException; the same holds for the other Set methods.
        this.progressViewModel.ShouldShowProgressBar = shouldShow;
    }

    /// <summary>
    /// ダイアログのキャンセルボタンを表示/非表示にします
    /// </summary>
    /// <param name="shouldShow">表示する場合はtrue、非表示の場合はfalse</param>
    public void SetCancelButtonVisibility(bool shouldShow)
    {
        this.progressViewModel.ShouldShowCancelButton = shouldShow;
    }

    /// <summary>
    /// ダイアログの終了ボタンを表示/非表示にします
    /// </summary>
    /// <param name="shouldShow">表示する場合はtrue、非表示の場合はfalse</param>
    public void SetFinishButtonVisibility(bool shouldShow)
    {
        this.progressViewModel.ShouldShowFinishButton = shouldShow;
    }

    /// <summary>
    /// ダイアログの分割読取りの次の原稿スキャンボタンと終了ボタンが2列に表示されているボックスを表示/非表示にします
    /// </summary>
    /// <param name="shouldShow">表示する場合はtrue、非表示の場合はfalse</param>
    public void SetStackPanelTwoinoneVisibility(bool shouldShow)
    {
        // The titles for the buttons in this box come from the long Show overload, where they
        // default to empty strings.
        this.progressViewModel.ShouldShowStackPanelTwoinone = shouldShow;
    }
  }
}
