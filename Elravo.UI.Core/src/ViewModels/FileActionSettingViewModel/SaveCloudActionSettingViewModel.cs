/*
 * Backs the settings view for saving to a cloud service. It builds one display entry per supported
 * service type, fills in account names from the stored cloud settings, and lets the user pick a
 * service, sign in or sign out. Sign-in creates a provider kept in the shared `provider` field.
 * Its completion callback and `CancelSelected` both try to take that field, and whichever takes it
 * first decides the outcome. A successful sign-in writes the tokens into the matching stored entry
 * and saves the whole list; a confirmed sign-out clears that entry and saves. For OneDrive, an
 * indicator keeps the user waiting until `waitSec` seconds have passed since the last sign-in
 * attempt ended or was cancelled.
 */
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using Elravo.Libraries.Common.Cloud;
using ElravoCoreErrorCode = Elravo.Common.Error.ElravoCoreErrorCode;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
  public class SaveCloudActionSettingViewModel : FileActionSettingViewModelBase, IProgressDialogListener, IMessageDialogListener
  {
    #region フィールド
    /// <summary>
    /// Resolved from the Mvx container when the instance is created. Field initializers run before
    /// the base constructor, so these services must already be registered.
    /// </summary>
    IMainThreadService mainThreadService = Mvx.Resolve<IMainThreadService>();
    IProgressDialogService progressDialogService = Mvx.Resolve<IProgressDialogService>();
    IMessageDialogService messageDialogService = Mvx.Resolve<IMessageDialogService>();
    IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
    ICircleIndicatorDialogService indicatorDialogService = Mvx.Resolve<ICircleIndicatorDialogService>();

    /// <summary>
    /// Provider of the sign-in attempt in progress, or null. It is only taken out through atomic
    /// exchanges, so the provider of a given attempt is disposed by just one of `DisposeProvider`
    /// or the login callback.
    /// </summary>
    private WebStorageServiceProvider provider = null;
    /// <summary>
    /// Stored account entries, looked up by service type in `GetCloudServiceInfo`. Saving always
    /// writes the whole list back.
    /// </summary>
    private List<CloudServiceInfo> cloudServiceInfos = new List<CloudServiceInfo>();
    /// <summary>
    /// Set by `LoginCommand`. `CancelSelected` reads it to decide whether the OneDrive wait
    /// applies.
    /// </summary>
    private CloudServiceDisplayObject loginSelectedDispObj = null;
    /// <summary>
    /// Set by `LogoutCommand`; cleared after any button of the sign-out dialog is chosen.
    /// </summary>
    private CloudServiceDisplayObject logoutSelectedDispObj = null;
    /// <summary>
    /// Stays `MinValue` until a sign-in attempt finishes or is cancelled.
    /// `MessageDialogButtonSelected` uses that value to skip the OneDrive wait entirely.
    /// </summary>
    private DateTime serverShutdownStartTime = DateTime.MinValue;
    /// <summary>
    /// Length of the OneDrive wait window in seconds; callers show the indicator only for the part
    /// of it not yet elapsed.
    /// </summary>
    private readonly int waitSec = 10;
    #endregion

    /// <summary>
    /// Filled once in the constructor, with one entry per supported type in the order the cloud
    /// type service returns them.
    /// </summary>
    public ObservableCollection<CloudServiceDisplayObject> CloudServiceDisplayObjectCollection { get; private set; }

    /// <summary>
    /// クラウド保存で使用するアクション設定のコンストラクター
    /// </summary>
    /// <param name="settingContainer">選択中のアクションを格納したコンテナ</param>
    public SaveCloudActionSettingViewModel(FileActionSettingContainer settingContainer, IEnumerable<FileType> dispFileTypes, MetadataSetting metaDataSetting)
      : base(settingContainer, dispFileTypes, metaDataSetting, ScanMode.Workflow)
    {
      // Both constructors share this setup after the base constructor has stored the container.
      InitializeOnConstructor(settingContainer);
    }

    public SaveCloudActionSettingViewModel(FileActionSettingContainer settingContainer, FileSaveSettingViewModel fileSaveSettingViewModel)
      : base(settingContainer, fileSaveSettingViewModel)
    {
      InitializeOnConstructor(settingContainer);
    }

    private void InitializeOnConstructor(FileActionSettingContainer settingContainer)
    {
      // The collection must exist before `LoadCloudServiceInfos`, which writes account names into
      // its entries.
      SetCloudServiceDisplayObjectCollection();
      LoadCloudServiceInfos();

      // Additional InvalidChars For FileName
      SetAdditionalInvalidCharsForFileName(() =>
      {
        // The delegate is evaluated later, so it uses whichever service is selected at that time.
        // With no selection, or no characters for the type, it returns an empty array instead of
        // null.
        var tmp = SelectedService?.ServiceType.GetInvalidCharacters();
        if (tmp == null) tmp = string.Empty.ToCharArray();
        else if (tmp.Length == 0) tmp = string.Empty.ToCharArray();
        return tmp;
      });
    }

    /// <summary>
    /// Runs on the finalizer thread. It detaches the handlers added in
    /// `SetCloudServiceDisplayObjectCollection`, disposes any pending provider and drops the extra
    /// file-name characters.
    /// </summary>
    ~SaveCloudActionSettingViewModel()
    {
      foreach (var dispitem in CloudServiceDisplayObjectCollection)
      {
        dispitem.PropertyChanged -= CloudServiceDisplayObject_PropertyChanged;
      }

      DisposeProvider();

      // Not use - AdditionalInvalidCharsForFileName
      ResetAdditionalInvalidCharsForFileName();
    }

    #region - HELPER -
    /// <summary>
    /// CloudServiceDisplayObjectを生成する
    /// </summary>
    private void SetCloudServiceDisplayObjectCollection()
    {
      CloudServiceDisplayObjectCollection = new ObservableCollection<CloudServiceDisplayObject>();

      // Each entry is subscribed so that changes to its sign-in state can update `CanOk`.
      foreach (var serviceType in Mvx.Resolve<ICloudTypeService>().GetSupportedCloudTypes(false))
      {
        var dspObj = new CloudServiceDisplayObject(serviceType);
        dspObj.PropertyChanged += CloudServiceDisplayObject_PropertyChanged;

        CloudServiceDisplayObjectCollection.Add(dspObj);
      }
    }

    /// <summary>
    /// Only a change to `IsLoggedIn` on the currently selected entry affects `CanOk`; events from
    /// other entries are ignored.
    /// </summary>
    private void CloudServiceDisplayObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "IsLoggedIn"
        && sender == SelectedService)
      {
        CanOk = SelectedService.IsLoggedIn;
      }
    }

    public void UpdateCanOk()
    {
      // With no selected service, `CanOk` becomes false.
      CanOk = SelectedService?.IsLoggedIn ?? false;
    }

    /// <summary>
    /// ローカルDBから認証情報を読み込む
    /// </summary>
    public void LoadCloudServiceInfos()
    {
      // Replaces the whole list. Entries with no stored info keep their current `AccountName`
      // rather than being cleared.
      cloudServiceInfos = ApplicationService.Instance.GetCloudSetting();

      foreach (var dspObj in CloudServiceDisplayObjectCollection)
      {
        var cloudInfo = GetCloudServiceInfo(dspObj.ServiceType);
        if (cloudInfo != null)
        {
          dspObj.AccountName = cloudInfo.DisplayName;
        }
      }
    }

    /// <summary>
    /// 認証情報をローカルDBに書き込む
    /// </summary>
    public async Task StoreCloudServiceInfos()
    {
      await ApplicationService.Instance.SaveCloudSetting(cloudServiceInfos);
    }

    /// <summary>
    /// 認証情報をcloudServiceInfosから検索する
    /// </summary>
    /// <param name="type">サービス種別</param>
    /// <returns></returns>
    public CloudServiceInfo GetCloudServiceInfo(CloudServiceType type)
    {
      // Returns the first entry with a matching type, or null when none matches.
      foreach (var info in cloudServiceInfos)
      {
        if (info.Type == type)
        {
          return info;
        }
      }
      return null;
    }

    /// <summary>
    /// ログインを試みる
    /// </summary>
    /// <param name="dispObj"></param>
    private void LoginToCloudService(CloudServiceDisplayObject dispObj)
    {
      // Any earlier attempt's provider is disposed first, so only one attempt is ever live.
      DisposeProvider();
      var attemptProvider = new WebStorageServiceProvider(dispObj.ServiceType);
      // Stored before `InitializeAsync` starts so that a cancel during initialisation can find and
      // dispose it.
      provider = attemptProvider;
      attemptProvider.InitializeAsync((result) =>
      {
        // Stamped before the cancel check, so a callback that arrives after a cancel still
        // restarts the wait window.
        serverShutdownStartTime = DateTime.Now; // 2016.7.8 サーバーシャットダウン中はワイドバーを表示させる

        // If the field no longer holds this attempt's provider, Cancel was pressed or a newer attempt
        // started, so a late callback must not dismiss dialogs or store tokens.
        if (!ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref provider, null, attemptProvider), attemptProvider)) return; // すでにCancel押下済み

        // Read before the provider is disposed on the next line.
        var lastErrorCode = attemptProvider.LastErrorInfo.ElravoCoreErrorCode;

        attemptProvider.Dispose();

        // MainThreadDispatcherの場合はUIスレッドをブロックしてしまい
        // エラー時のモーダルウィンドウ表示に影響が出るため、
        // 標準のInvokeOnMainThreadを使用する
        mainThreadService.InvokeOnMainThreadSynchronously(async () =>
        {
          // The progress dialog shown at the end of `LoginToCloudService` is dismissed on both
          // success and failure.
          progressDialogService.Dismiss();

          // Failed
          if (result?.IsSuccess != true)
          {
            // The error dialog's callback applies the OneDrive wait only to the part of the window
            // not yet used up by the time the dialog closes.
            CloudErrorDialogService.ShowErrorMessage(lastErrorCode,
              () =>
              {
                if (dispObj.ServiceType == CloudServiceType.ONE_DRIVE)
                {
                  var waitSec = (DateTime.Now - serverShutdownStartTime).TotalSeconds;

                  if (waitSec < this.waitSec)
                  {
                    // For example, if the dialog closes 4.6 seconds after the callback, `waitSec`
                    // is 4.6, the cast gives 4, and the indicator waits 10 - 4 = 6 seconds.
                    var wait = this.waitSec - (int)waitSec;

                    WaitUsingIndicator("APP_PROCESSING_FUNCTION", wait);
                  }
                }
              });

            return;
          }

          // Success
          dispObj.AccountName = result.DisplayName;
          // If the stored list has no entry for this type, only the displayed account name is
          // updated and the tokens are not kept.
          var cloudInfo = GetCloudServiceInfo(dispObj.ServiceType);
          if (cloudInfo != null)
          {
            cloudInfo.RefreshToken = result.RefreshToken;
            cloudInfo.AccessToken = result.AccessToken;
            cloudInfo.DisplayName = result.DisplayName;
            cloudInfo.IsSignIn = true;
          }
          await StoreCloudServiceInfos().ConfigureAwait(false);
        });
      });

      // Shown after the attempt has started, with this instance as the dialog's listener.
      progressDialogService.Show(this, displayStringService.GetString("APP_SIGN_IN"), displayStringService.GetString("APP_CANCEL_FUNCTION"), displayStringService.GetString("APP_SIGNIN_FUNCTION"));
    }

    /// <summary>
    /// ログインのキャンセル
    /// </summary>
    public void CancelSelected()
    {
      // After `DisposeProvider` empties the field, the callback's `CompareExchange` fails, so a
      // late result neither dismisses dialogs nor stores tokens.
      provider?.CancelInitializeAsync();
      DisposeProvider();

      progressDialogService.Dismiss();

      serverShutdownStartTime = DateTime.Now; // 2016.7.8 サーバーシャットダウン中はワイドバーを表示させる
      if (loginSelectedDispObj.ServiceType == CloudServiceType.ONE_DRIVE)
      {
        // After a cancel, OneDrive always gets the full wait window.
        WaitUsingIndicator("APP_PROCESSING_FUNCTION", this.waitSec);
      }
    }

    /// <summary>
    /// インジケーターの表示
    /// </summary>
    /// <param name="messageKey"></param>
    /// <param name="seconds"></param>
    private void WaitUsingIndicator(string messageKey, int seconds)
    {
      // A pool task sleeps for the requested time and then dismisses the indicator on the main
      // thread, while the indicator itself is shown synchronously on the main thread. For example,
      // `seconds` = 6 gives a 6000 ms delay.
      Task.Run(() =>
      {
        try
        {
          // Any exception from the delay is swallowed, so the dismiss always runs.
          Task.Delay(seconds * 1000).Wait();
        }
        catch { }
        mainThreadService.InvokeOnMainThreadSynchronously(() =>
        {
          indicatorDialogService.Dismiss();
        });
      });

      mainThreadService.InvokeOnMainThreadSynchronously(() =>
      {
        indicatorDialogService.Show(displayStringService.GetString(messageKey), WindowStartupLocation.CenterOwner);
      });
    }

    /// <summary>
    /// サインアウト処理
    /// </summary>
    /// <param name="dispObj"></param>
    private void LogoutOfCloudService(CloudServiceDisplayObject dispObj)
    {
      // The displayed name is cleared even if there is no stored entry for this type.
      dispObj.AccountName = null;
      var cloudInfo = GetCloudServiceInfo(dispObj.ServiceType);

      cloudInfo?.ClearAll();

      // The save is started on the thread pool and the caller blocks until it has finished
      // writing.
      Task.Run(async () =>
      {
        await StoreCloudServiceInfos().ConfigureAwait(false);
      }).Wait();
    }

    /// <summary>
    /// サインアウト警告メッセージの表示
    /// </summary>
    /// <param name="dispObj"></param>
    private void CreateWarningMessage(CloudServiceDisplayObject dispObj)
    {
      // `MessageDialogButtonSelected` recognises the sign-out choice by comparing the button title
      // with this same display string.
      var titleOK = new MessageDialogButton { Type = MessageDialogButtonType.Normal, Title = displayStringService.GetString("APP_SIGN_OUT") };
      var titleCancel = new MessageDialogButton { Type = MessageDialogButtonType.Normal, Title = displayStringService.GetString("APP_CANCEL_FUNCTION") };
      var buttons = new List<MessageDialogButton>();
      buttons.Add(titleOK);
      buttons.Add(titleCancel);

      messageDialogService.Show(this, MessageDialogType.Warning
        , displayStringService.GetString("APP_USER_WILL_SIGNOUT")
        , displayStringService.GetString("APP_USER_WILL_SIGNOUT_MESSAGE") + "\r\n" + dispObj.ServiceName, buttons);
    }

    /// <summary>
    /// メッセージダイアログが選択された時に呼び出される
    /// </summary>
    /// <param name="dialogService"></param>
    /// <param name="button"></param>
    public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
    {
      messageDialogService.Dismiss();
      // Any other button only dismisses the dialog and forgets the pending entry.
      if (button.Title.Equals(displayStringService.GetString("APP_SIGN_OUT")))
      {
        if (logoutSelectedDispObj != null)
        {
          LogoutOfCloudService(logoutSelectedDispObj);
        }

        // Skipped when no sign-in attempt has ended or been cancelled in this instance.
        if (serverShutdownStartTime != DateTime.MinValue) // WaitUsingIndicatorが起動中
        {
          if (logoutSelectedDispObj?.ServiceType == CloudServiceType.ONE_DRIVE)
          {
            var todayTime = DateTime.Now;

            var diff = todayTime - serverShutdownStartTime;

            if (diff.TotalSeconds < waitSec)
            {
              // For example, signing out 3.7 seconds after the stamp gives (int)3.7 = 3, so the
              // indicator waits 10 - 3 = 7 seconds.
              var wait = waitSec - (int)diff.TotalSeconds;
              WaitUsingIndicator("APP_PROCESSING_FUNCTION", wait);
            }

            // サインアウト後は、現在サインインしているクラウドサービスもサインアウトと処理するため、
            // ObservableCollectionをForceRaisePropertyChangedにて更新が必要となる。
            // これは、サインアウト完了後にインジケーターが消えるまで処理を待つため、
            // バックグラウンドで高速にインジケーターの表示非表示を繰り返さないと反映が0.1秒以下となるため。

            foreach (var dispitem in CloudServiceDisplayObjectCollection)
            {
              // Every entry is refreshed, not only the one that was signed out.
              dispitem.ForceRaisePropertyChanged();
            }
          }
        }
      }

      // Cleared whichever button was chosen, so the next dialog starts without a stale target.
      logoutSelectedDispObj = null;
    }

    private void DisposeProvider()
    {
      // Takes the provider and empties the field in one atomic step, so a racing callback or
      // cancel cannot dispose the same provider twice.
      System.Threading.Interlocked.Exchange(ref provider, null)?.Dispose();
    }
    #endregion

    #region - プロパティ -
    public virtual CloudServiceDisplayObject SelectedService
    {
      get
      {
        // Worked out again on every read from the container's stored type. It is null when no
        // entry matches, for example when the type is `UNDEFINED_CLOUD_SERVICE`.
        return CloudServiceDisplayObjectCollection.FirstOrDefault(e => e.ServiceType == SettingContainer.SelectedCloudServiceType);
      }
      set
      {
        // A null selection clears the extra file-name characters, resets the stored type and
        // disables OK.
        if (value == null)
        {
          ResetAdditionalInvalidCharsForFileName();
          SettingContainer.SelectedCloudServiceType = CloudServiceType.UNDEFINED_CLOUD_SERVICE;
          CanOk = false;
          return;
        }

        // Captures `value`, so the invalid characters stay tied to this service rather than to
        // later selections.
        SetAdditionalInvalidCharsForFileName(() => value.ServiceType.GetInvalidCharacters());

        SettingContainer.SelectedCloudServiceType = value.ServiceType;
        RaisePropertyChanged(() => SelectedService); // for radio button bug

        CanOk = value.IsLoggedIn;

        // The selection dialog's own view model does not notify the workflow settings view model.
        if (!(this is CloudServiceSelectionDialogViewModel))
        {
          Mvx.Resolve<IWorkflowSettingDialogService>().WorkflowSettingViewModel?.OnChangedSelectedCloudService(SettingContainer as WorkflowActionSettingContainer, false);
        }
      }
    }

    public bool ShouldOpenCloudService
    {
      get { return SettingContainer.FileActionSetting.ShouldOpenCloudPage; }
      set
      {
        // Written through the container, which owns the file action setting, and then announced to
        // bindings.
        SettingContainer.UpdateFileActionSettingShouldOpenCloudPage(value);
        RaisePropertyChanged(() => ShouldOpenCloudService);
      }
    }
    #endregion

    #region - ICOMMAND -
    public ElravoMvxCommand SelectCloudServiceCommand
    {
      get
      {
        // Created on first access and reused afterwards; the same lazy pattern is used by the
        // other commands.
        return selectCloudServiceCommand ?? (selectCloudServiceCommand = new ElravoMvxCommand(() =>
        {
          // Remembers the previous selection so it can be restored if the dialog is not confirmed.
          var key = SelectedService;

          if (Mvx.Resolve<ICloudTypeService>().ShowCloudServiceSelectionDialog(this))
          {
            RaisePropertyChanged(() => SelectedService);

            Mvx.Resolve<IWorkflowSettingDialogService>().WorkflowSettingViewModel.OnChangedSelectedCloudService(SettingContainer as WorkflowActionSettingContainer, true);
          }
          else
          {
            // When the dialog is not confirmed, the stored settings are reloaded. The previous
            // selection is restored only if its service still has a stored entry that is signed
            // in; otherwise the selection is cleared.
            cloudServiceInfos = ApplicationService.Instance.GetCloudSetting();

            SelectedService = key;

            var info = GetCloudServiceInfo(key?.ServiceType ?? CloudServiceType.UNDEFINED_CLOUD_SERVICE);

            if (info == null || !info.IsSignIn)
            {
              SelectedService = null;
              RaisePropertyChanged(() => SelectedService);

              Mvx.Resolve<IWorkflowSettingDialogService>().WorkflowSettingViewModel.OnChangedSelectedCloudService(SettingContainer as WorkflowActionSettingContainer, true);
            }
          }
        }));
      }
    }

    private ElravoMvxCommand selectCloudServiceCommand;

    /// <summary>
    /// ログイン
    /// </summary>
    public virtual ElravoMvxCommand<CloudServiceDisplayObject> LoginCommand
    {
      get
      {
        return loginCommand ?? (loginCommand = new ElravoMvxCommand<CloudServiceDisplayObject>((d) =>
        {
          // Cancel、もしくはLogin成功時に備え保存しておく
          loginSelectedDispObj = d;

          // The entry is stored first so that `CancelSelected` can read it while the attempt is
          // running.
          this.LoginToCloudService(d);
        }));
      }
    }

    private ElravoMvxCommand<CloudServiceDisplayObject> loginCommand;

    /// <summary>
    /// ログアウト
    /// </summary>
    public virtual ElravoMvxCommand<CloudServiceDisplayObject> LogoutCommand
    {
      get
      {
        return logoutCommand ?? (logoutCommand = new ElravoMvxCommand<CloudServiceDisplayObject>((d) =>
        {
          // Cancel、もしくはLogout成功時に備え保存しておく
          logoutSelectedDispObj = d;

          // The actual sign-out only happens in `MessageDialogButtonSelected`, once the user has
          // confirmed.
          this.CreateWarningMessage(d);
        }));
      }
    }

    private ElravoMvxCommand<CloudServiceDisplayObject> logoutCommand;
    #endregion

    #region ProgressDialogService 用
    public void FinishSelected()
    {
    }
    #endregion


    #region INTERFACE IMessageDialogListener

    #region TWOINONE
    // TWOINONEいらない
    public void NextScanTwoinoneSelected()
    {
    }

    public void FinishTwoinoneSelected()
    {
    }
    #endregion
    #endregion

    /// <summary>
    /// The view uses a fixed width of 500.
    /// </summary>
    public override double Width { get { return 500; } }
    #region - OVERRIDE -
    /// <summary>
    /// After settings are reset to defaults, bound properties are refreshed and `CanOk` is
    /// recalculated from the restored selection.
    /// </summary>
    protected override void SetToDefaultAdditionalProcess()
    {
      RaisePropertyChanged(() => ShouldOpenCloudService);
      RaisePropertyChanged(() => SelectedService);

      UpdateCanOk();
    }

    protected override void FinishSettingProcess()
    {
    }
    #endregion

  }
}
