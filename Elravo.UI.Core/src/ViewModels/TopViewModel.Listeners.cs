/*
 * Handles the top screen's dialog callbacks and device events. Device-status polls refresh the
 * home buttons and the status panel. The print-source, workflow-template, guidance and message
 * dialogs each dismiss themselves and then lead to navigation. Device selection builds a device
 * context, registers it in the persisted settings and then navigates. Most results reach the next
 * page through the NavigationDataStore singleton, and UI work started from background tasks goes
 * through InvokeOnMainThread. Device search blocks its caller on ManualResetEventSlim waits of up
 * to 10 seconds for discovery and 3 seconds for the icon.
 */
namespace Elravo.UI.Core.ViewModels
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading;
  using System.Threading.Tasks;

  using MvvmCross.Platform;

  using Elravo.Common.Descriptor.Device;
  using Elravo.Common.Descriptor.Element;
  using Elravo.Common.Error;
  using Elravo.Common.Log;
  using Elravo.Functions.BaseFunc;
  using Elravo.Functions.Device;
  using static Elravo.Functions.Device.DeviceStatus;
  using Elravo.Libraries.Common;
  using Elravo.UI.Core.DisplayObjects;
  using Elravo.UI.Core.Services;
  using Elravo.UI.Core.ValueObjects;
  using Elravo.UI.Core.ValueObjects.WorkflowHandling;

  using MvxPlugins_Messenger = MvvmCross.Plugins.Messenger;
  using Workflow = Elravo.UI.Core.WorkflowIcons;

  public partial class TopViewModel : DeviceStatusPollingViewModelBase, IPrintSourceDialogListener, IMessageDialogListener, ISelectDeviceDialogListener, ISelectWorkflowTemplateDialogListener, IWorkflowGuidanceDialogListener
  {
    /// <summary>
    /// 使用回数を測定する際の足切りの回数。この回数以上使用された機能が測定の対象となる。
    /// </summary>
    private static readonly int enoughFunctionUsageCount = 5;

    // 下記 メッセージボックス/タイトルは、データベースに登録されているメッセージを暫定的に使用を想定。
    private static readonly string cErrorMessageTitleID = "APP_APPLICATION_NAME"; // 暫定
    private static readonly string cDeviceSelectionTitleID = "DEV_SELECT_DEVICE_WINDOWTITLE"; // 暫定

    private static readonly int APPLICATION_INITIALIZATION_WAITTIME_DELTA = 100; // msec

    /// <summary>
    /// 最大の捜査台数
    /// </summary>
    public static readonly int MaxOfWatchingDevices = 31;

    /// <summary>
    /// Runs everything on the main thread because it rebuilds bound collections and properties. The
    /// BasketIn button is rebuilt only when the filtered ink/toner supply list differs from the
    /// last one seen, or when a device was just added. The status panel and the setting button
    /// change only for the two status-panel codes; any other code leaves them as they were.
    /// </summary>
    public override void NotifyDeviceStatusUpdated(Common.Error.ElravoCoreErrorCode errorCode)
    {
      this.InvokeOnMainThread(() =>
        {
          this.DeviceStatusDisplayObject.Update();

          // 現在のインク・トナーステータスと前回のステータスとの間に相違点があればステータスを更新する
          if (this.DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection.Count != 0)
          {
            // The supply list is filtered the same way on every call, so entries are compared
            // position by position against a list built by the same filter.
            List<SupplyStatus> currentList = DeviceStatusService.FilteringInkTonnerStatusList(ApplicationService.Instance.DeviceStatusService?.DeviceStatus?.Supplies?.SupplyStatus).ToList();

            // On the first call nothing is cached in memory, so the baseline is the list last
            // persisted to XML. Later calls use the in-memory copy.
            List<SupplyStatus> orgList = this.currentSupplyStatusList == null ? this.settingStoreToXMLService.LoadCurrentDeviceSupplyStatus() : this.currentSupplyStatusList;

            bool isUpdateRequired = false;

            // If orgList is null, orgList?.Count is null and the comparison is false, so the else
            // branch forces an update. For example, a stored list of 4 entries against a current
            // list of 3 also forces an update.
            if (currentList.Count == orgList?.Count)
            {
              for (int index = 0; index < currentList.Count; index++)
              {
                // Entries are compared through their ToString text rather than by reference, so
                // freshly parsed objects with equal content do not trigger an update.
                if (currentList.ElementAt(index).ToString() != orgList.ElementAt(index).ToString())
                {
                  isUpdateRequired = true;
                  break;
                }
              }
            }
            else
            {
              isUpdateRequired = true;
            }

            if (isUpdateRequired || this.updateBasketInIconAfterAddDevice)
            {
              // The flag is cleared first so that the forced rebuild after adding a device happens
              // only once.
              this.updateBasketInIconAfterAddDevice = false;
              // A copy is cached so that later changes to currentList do not alter the baseline.
              this.currentSupplyStatusList = new List<SupplyStatus>(currentList);
              this.settingStoreToXMLService.SaveCurrentDeviceSupplyStatus(currentList);

              var listOfDisplayName = this.HomeButtonCollection.Select(b => b.DisplayName);
              // The BasketIn button is found by its localized display name. If no button carries
              // that name, the index is -1 and nothing is replaced.
              var basketInIconIndex = listOfDisplayName.ToList().IndexOf(this.functionDisplayService.GetDisplayName(Function.BasketIn));
              if (basketInIconIndex >= 0)
              {
                var functionActionMap = this.GetFunctionButtonAction();
                var serviceInfo = Services.ApplicationService.Instance.DeviceManager?.CurrentDevice?.ServiceInformation;
                // A new FunctionDisplayObject is built so that it picks up the current device
                // info, the service information and the mapped action. Replacing the collection
                // element notifies bound views.
                var functionButton = new FunctionDisplayObject(Function.BasketIn, this.functionDisplayService, functionActionMap[Function.BasketIn], this.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo, serviceInfo);
                this.HomeButtonCollection[basketInIconIndex] = functionButton;
              }
            }
          }

          foreach (var button in this.HomeButtonCollection)
          {
            // Every button re-raises its property changes because its enabled state and badges may
            // depend on the status that just changed.
            button.RaiseAllPropertyChanged();
          }

          if (errorCode == Common.Error.ElravoCoreErrorCode.RD_CORE_DISPLAY_STATUS_PANEL)
          {
            // The setting button is recomputed only when the panel is shown; hiding the panel
            // always disables it.
            this.SettingButtonAvailability = this.IsSettingButtonAvailability(this.DeviceStatusDisplayObject);
            this.DeviceStatusDisplayObject.ShowStatusMessageAndIcon = true;
          }
          else if (errorCode == Common.Error.ElravoCoreErrorCode.RD_CORE_HIDE_STATUS_PANEL)
          {
            this.DeviceStatusDisplayObject.ShowStatusMessageAndIcon = false;
            this.SettingButtonAvailability = false;
          }
        });
    }

    /// <summary>
    /// Applies the checks in order, and the first failing check returns false. For example, an Osc
    /// device on an IPv4 network that supports Others and FAX and is online passes every check and
    /// returns true.
    /// </summary>
    private bool IsSettingButtonAvailability(DeviceStatusDisplayObject deviceStatus)
    {
      // 端末機能に "DEVELOPER/TECH MODE" がサポートされていない場合、設定ボタンが無効
      if (!deviceStatus.CurrentDevice.DeviceInfo.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.Others))
      {
        // Without the Others function, no other condition can enable the button.
        return false;
      }

      // 端末が機器直結接続の場合、設定ボタンが無効
      if (deviceStatus.CurrentDevice.DeviceInfo.Category == Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.Osc
       && deviceStatus.CurrentDevice.DeviceInfo.ConnectionInfo.Interface != Common.Descriptor.Element.ConnectionType.IPV4_NETWORK)
      {
        // An Osc device connected over anything other than IPv4 networking, such as USB, is
        // rejected here before its FAX support is checked.
        return false;
      }

      // 端末機能が FAX の場合、設定ボタンが無効
      if (deviceStatus.CurrentDevice.DeviceInfo.Category == Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.Osc
       && !deviceStatus.CurrentDevice.DeviceInfo.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.FAX))
      {
        return false;
      }

      // 端末機能が FAX とプリンターのみの端末の場合、設定ボタンが無効
      if (deviceStatus.CurrentDevice.DeviceInfo.Category == Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.Mfp
       && !deviceStatus.CurrentDevice.DeviceInfo.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.FAX)
       && deviceStatus.InkTonerSupplyStatusDisplayObjectCollection.Count == 0)
      {
        // An Mfp is rejected only when both conditions hold: it has no FAX support and it reports
        // no ink/toner supply entries.
        return false;
      }

      // All other status types fall through the switch and leave the button enabled.
      switch (deviceStatus.StatusType)
      {
        // Deviceがオフラインの場合、設定ボタンが無効
        case DeviceStatusType.Offline:
        // StatusがUnknonwnの場合、設定ボタンが無効
        case DeviceStatusType.Unknown:
          return false;
      }

      return true;
    }

    public void PrintSourceSelected(PrintSource printSource)
    {
      // The dialog is dismissed before any branch runs, so even Cloud or an unlisted source closes
      // it without navigating.
      this.printSourceDialogService.Dismiss();

      switch (printSource)
      {
        case PrintSource.Photo:
          // The print mode is stored before MoveTo so that the target page can read it on arrival.
          NavigationDataStore.GetInstance().PrintMode = PrintMode.Photo;
          this.navigationService.MoveTo(Pages.PhotoSelect);
          break;
        case PrintSource.Document:
          NavigationDataStore.GetInstance().PrintMode = PrintMode.Document;
          this.navigationService.MoveTo(Pages.DocumentSelect);
          break;
        case PrintSource.Cloud:
          break;
      }
    }

    /// <summary>
    /// Prepares a new workflow whose input is always Scan and whose single output is the chosen
    /// action, targeting the current device. Everything is set in NavigationDataStore before
    /// navigating to the creation page.
    /// </summary>
    public void WorkflowSelected(ISelectWorkflowTemplateDialogService dialogService, WorkflowActionType actionType)
    {
      dialogService.Dismiss();
      NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.Create;
      NavigationDataStore.GetInstance().WorkflowInputActionTypes = new List<WorkflowActionType> { WorkflowActionType.Scan };
      NavigationDataStore.GetInstance().WorkflowOutputActionTypes = new List<WorkflowActionType> { actionType };
      NavigationDataStore.GetInstance().WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
      this.navigationService.MoveTo(Pages.CreateWorkflow);
    }

    /// <summary>
    /// ワークフローファイルをインポートして、設定画面に移動する
    /// </summary>
    /// <param name="importWorkflowFiles">インポートするワークフローファイル</param>
    private void ImportWorkflow(IEnumerable<IFile> importWorkflowFiles, DeviceInfoCapability deviceInfo)
    {
      // If no import service is registered, the method returns without any message.
      if (!Mvx.CanResolve<IWorkflowImportExportService>())
      {
        return;
      }

      var fileService = Mvx.Resolve<IFileService>();
      var workflowImportExportService = Mvx.Resolve<IWorkflowImportExportService>();

      // The import runs on a thread-pool task, so the caller returns at once. Every dialog and the
      // final navigation are marshalled back to the main thread.
      Task.Run(async () =>
      {
        // ワークフローを読み込む
        List<WorkflowStatus> workflowStatuses = await workflowImportExportService.ImportAsync(importWorkflowFiles);

        // ファイルからXMLをパースできないとき
        if (workflowStatuses is null || workflowStatuses.Count <= 0)
        {
          // A null or empty result covers both a parse failure and an empty file set. Either way
          // one error dialog is shown and nothing is navigated.
          LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.Exception, "Error occurred while Xml parsing."); // 開発者向け
          this.InvokeOnMainThread(() => new ErrorDialogManager().ShowError(new ImportWorkflowError(this.displayStringService)));
          return;
        }


        // アイコンデータを出力
        for (int i = 0; i < workflowStatuses.Count; i++)
        {
          IWorkflowStatus originalWorkflowStatus = workflowStatuses[i];
          // Two icon files are written for each workflow. Their paths are recorded under the
          // workflow name so that the source and saved-workflow views can find them.
          string iconDataForSrc = Workflow.Services.WorkflowIconFileManager.WriteIconFile(originalWorkflowStatus);
          string iconDataForDest = Workflow.Services.WorkflowIconFileManager.WriteWorkflowIconFile(originalWorkflowStatus);
          NavigationDataStore.GetInstance().IconPath.Add(originalWorkflowStatus.WorkflowStatusData.WorkflowHeader.WorkflowName, iconDataForSrc);
          NavigationDataStore.GetInstance().SavedWorkflowIconPath.Add(originalWorkflowStatus.WorkflowStatusData.WorkflowHeader.WorkflowName, iconDataForDest);

          // ワークフローからExport機器情報を取得し、画像とMetaDataを取得する。
          OutputWorkflowActionStatus targetStatus = originalWorkflowStatus.ExportWorkflowActionStatus;
          // Rebuilds the device context of the workflow's export action, passing
          // UpdateDeviceContext as the callback that refreshes the device's per-function
          // configuration.
          var (deviceContexts, addedDeviceCount) = await ApplicationSettingUtil.GetDeviceContextsAndDeviceAdded(new List<IWorkflowActionStatus> { targetStatus }, true, false, true, UpdateDeviceContext);

          if (deviceContexts == null || deviceContexts.Count <= 0)
          {
            // A workflow whose export device produced no context is skipped. Its icons are kept,
            // and it is still added to the list at the end.
            continue;
          }

          var deviceContext = deviceContexts.First();

          if (deviceContext.Exception != null)
          {
            if (deviceContext.IsNetworkError())
            {
              this.InvokeOnMainThread(
                  () => new ErrorDialogManager().ShowError(
                      new DeviceUnreachableError(this.displayStringService)
                      {
                        DeviceInfo = $"{deviceContext.DeviceInfoCapability.ModelDisplayName} [ {deviceContext.DeviceInfoCapability.DeviceName} ]",
                      }));

              // A network error ends the whole import: later workflows are not processed and no
              // navigation happens.
              return;
            }
            else
            {
              // Other context errors show the import error, and processing of this workflow
              // continues with the context as it is.
              this.InvokeOnMainThread(() => new ErrorDialogManager().ShowError(new ImportWorkflowError(this.displayStringService)));
            }
          }

          var originalData = workflowStatuses[i];
          if (originalData != null)
          {
            // The workflow's target-device information is rewritten from the context that was just
            // resolved.
            ApplicationSettingUtil.ReplaceTargetDeviceInfoInWorkflow(ref originalData, deviceContext);
          }

          // Runs only when both the context and the caller-supplied device info exist and their
          // Ids differ.
          if (deviceContext.DeviceInfoCapability != null && deviceInfo != null && !deviceInfo.Id.Equals(deviceContext.DeviceInfoCapability.Id))
          {
            string message = string.Format(this.displayStringService.GetString("TOP_WORKFLOW_HANDLING_IMPORT_NECESSARY_MESSAGE"), deviceContext.DeviceInfoCapability.GetDisplayModelName());
            // Any answer other than Yes abandons the whole import without navigating, including
            // workflows that were already processed.
            if ((await this.printSourceDialogService.InquireDialogAsync(message)) != InquiryResult.Yes)
            {
              return;
            }
          }
        }

        this.InvokeOnMainThread(() =>
        {
          // ワークフローを読み込めた場合は編集画面へ移動
          NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.Edit;
          // AddRange appends to whatever WorkflowStatusList already holds; it does not replace it.
          NavigationDataStore.GetInstance().WorkflowStatusList.AddRange(workflowStatuses);
          NavigationDataStore.GetInstance().WorkflowTargetDeviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;

          this.navigationService.MoveTo(Pages.WorkflowHandlingSetting);

          LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.Info, "Finished setup workflow."); // 開発者向け
        });
      });
    }

    public void WorkflowSelectionCanceled(ISelectWorkflowTemplateDialogService dialogService)
    {
      // Cancelling only closes the dialog; nothing is stored for navigation.
      dialogService.Dismiss();
    }

    public void CreationSelected(IWorkflowGuidanceDialogService service)
    {
      service.Dismiss();
      // The guidance dialog is closed before the creation dialog opens, so only one dialog is
      // showing at a time.
      this.OpenCreateWorkflowDialog();
    }

    public void Finished(IWorkflowGuidanceDialogService service)
    {
      service.Dismiss();
    }

    public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
    {
      dialogService.Dismiss();
      // Dismissing first means the button's action runs with the dialog already closed, so the
      // action may open another dialog.
      button.PressedAction();
    }

    /// <summary>
    /// デバイス情報をもとにデバイスコンテキストを更新する
    /// </summary>
    /// <param name="deviceInfo">デバイス情報</param>
    /// <param name="fileIconPath">ファイルアイコンパス</param>
    /// <param name="orgDeviceContext">更新対象のデバイスコンテキスト</param>
    /// <returns>デバイスコンテキストの中で情報を取得しにいった結果使えなかったリスト</returns>
    private static async Task<List<Tuple<Function, ElravoErrorInfo>>> UpdateDeviceContext(DeviceInfoCapability deviceInfo, string fileIconPath, DeviceContext orgDeviceContext)
    {
      // The passed context is changed in place, and the same object receives every configuration
      // set below.
      orgDeviceContext.DeviceInfoCapability = deviceInfo;
      orgDeviceContext.DeviceImagePath = fileIconPath;

      List<Tuple<Function, ElravoErrorInfo>> discardedFunctions = new List<Tuple<Function, ElravoErrorInfo>>();

      ApplicationService applicationService = ApplicationService.Instance;

      // Print, Copy and Scan are handled the same way, one after another with sequential awaits.
      // For each supported function, operation info and display status are fetched over the
      // device's connection. A successful fetch stores the result. A failed fetch stores null in
      // that slot and records (function, error). Each function can therefore add up to two
      // entries. For example, a print-only device whose display-status fetch fails returns one
      // entry (Print, error), with OperationConfiguration[Print] set and UiConfiguration[Print]
      // null.
      if (HasPrintFunction(orgDeviceContext))
      {
        OperationInfoGetter operationInfoPrintGetter = new OperationInfoGetter(deviceInfo.ConnectionInfo);
        ElravoCoreErrorCode ret = await operationInfoPrintGetter.GetOperationInfo();
        if (ret != ElravoCoreErrorCode.RD_CORE_NORMAL_END)
        {
          Tuple<Function, ElravoErrorInfo> e = new Tuple<Function, ElravoErrorInfo>(Function.Print, operationInfoPrintGetter.Error);
          discardedFunctions.Add(e);
          // Null is written explicitly so that a stale configuration from an earlier fetch cannot
          // remain in the slot.
          orgDeviceContext.OperationConfiguration[Function.Print] = null;
        }
        else
        {
          orgDeviceContext.OperationConfiguration[Function.Print] = operationInfoPrintGetter.OperationConfig;
        }

        DisplayStatusGetter displayStatusPrintGetter = new DisplayStatusGetter(deviceInfo.ConnectionInfo);
        ret = await displayStatusPrintGetter.GetDisplayStatus();
        if (ret != ElravoCoreErrorCode.RD_CORE_NORMAL_END)
        {
          Tuple<Function, ElravoErrorInfo> e = new Tuple<Function, ElravoErrorInfo>(Function.Print, displayStatusPrintGetter.Error);
          discardedFunctions.Add(e);
          orgDeviceContext.UiConfiguration[Function.Print] = null;
        }
        else
        {
          orgDeviceContext.UiConfiguration[Function.Print] = displayStatusPrintGetter.DisplayStatus;
        }
      }

      if (HasCopyFunction(orgDeviceContext))
      {
        // The Copy block uses the same getter types as Print, built from the same connection, but
        // stores its results under Function.Copy.
        var operationInfoPrintGetter = new OperationInfoGetter(deviceInfo.ConnectionInfo);
        ElravoCoreErrorCode ret = await operationInfoPrintGetter.GetOperationInfo();
        if (ret != ElravoCoreErrorCode.RD_CORE_NORMAL_END)
        {
          Tuple<Function, ElravoErrorInfo> e = new Tuple<Function, ElravoErrorInfo>(Function.Copy, operationInfoPrintGetter.Error);
          discardedFunctions.Add(e);
          orgDeviceContext.OperationConfiguration[Function.Copy] = null;
        }
        else
        {
          orgDeviceContext.OperationConfiguration[Function.Copy] = operationInfoPrintGetter.OperationConfig;
        }

        var displayStatusPrintGetter = new DisplayStatusGetter(deviceInfo.ConnectionInfo);
        ret = await displayStatusPrintGetter.GetDisplayStatus();
        if (ret != ElravoCoreErrorCode.RD_CORE_NORMAL_END)
        {
          Tuple<Function, ElravoErrorInfo> e = new Tuple<Function, ElravoErrorInfo>(Function.Copy, displayStatusPrintGetter.Error);
          discardedFunctions.Add(e);
          orgDeviceContext.UiConfiguration[Function.Copy] = null;
        }
        else
        {
          orgDeviceContext.UiConfiguration[Function.Copy] = displayStatusPrintGetter.DisplayStatus;
        }
      }

      if (HasScanFunction(orgDeviceContext))
      {
        OperationInfoGetter operationInfoScanGetter = new OperationInfoGetter(deviceInfo.ConnectionInfo);
        ElravoCoreErrorCode ret = await operationInfoScanGetter.GetOperationInfo();
        if (ret != ElravoCoreErrorCode.RD_CORE_NORMAL_END)
        {
          Tuple<Function, ElravoErrorInfo> e = new Tuple<Function, ElravoErrorInfo>(Function.Scan, operationInfoScanGetter.Error);
          discardedFunctions.Add(e);
          orgDeviceContext.OperationConfiguration[Function.Scan] = null;
        }
        else
        {
          orgDeviceContext.OperationConfiguration[Function.Scan] = operationInfoScanGetter.OperationConfig;
        }

        DisplayStatusGetter displayStatusScanGetter = new DisplayStatusGetter(deviceInfo.ConnectionInfo);
        ret = await displayStatusScanGetter.GetDisplayStatus();
        if (ret != ElravoCoreErrorCode.RD_CORE_NORMAL_END)
        {
          Tuple<Function, ElravoErrorInfo> e = new Tuple<Function, ElravoErrorInfo>(Function.Scan, displayStatusScanGetter.Error);
          discardedFunctions.Add(e);
          orgDeviceContext.UiConfiguration[Function.Scan] = null;
        }
        else
        {
          orgDeviceContext.UiConfiguration[Function.Scan] = displayStatusScanGetter.DisplayStatus;
        }
      }

      // An empty list means every supported function's configuration was fetched successfully.
      return discardedFunctions;
    }

    /// <summary>
    /// printファンクションが含まれているか
    /// </summary>
    /// <param name="context">デバイスコンテキスト</param>
    /// <returns>true : 含まれている / false : 含まれていない</returns>
    private static bool HasPrintFunction(DeviceContext context)
    {
      // Any exception, for example from a null DeviceInfoCapability or a null function list, is
      // treated as not supported.
      try
      {
        return context.DeviceInfoCapability.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.RemotePrint);
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// scanファンクションが含まれているか
    /// </summary>
    /// <param name="context">デバイスコンテキスト</param>
    /// <returns>true : 含まれている / false : 含まれていない</returns>
    private static bool HasScanFunction(DeviceContext context)
    {
      // As with print, any exception is treated as not supported, so a context without capability
      // data skips the scan fetches.
      try
      {
        return context.DeviceInfoCapability.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.RemoteScan);
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// copyファンクションが含まれているか
    /// </summary>
    /// <param name="context">デバイスコンテキスト</param>
    /// <returns>true : 含まれている / false : 含まれていない</returns>
    private static bool HasCopyFunction(DeviceContext context)
    {
      // Any exception is treated as not supported, so the copy fetches are skipped.
      try
      {
        return context.DeviceInfoCapability.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.REMOTECOPY);
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Builds a discovery filter for a single interface. For USB no address is added. For the
    /// network, a name resolved through DNS takes priority over the raw ip, which is used as a
    /// range-search address. For example, if network is true and nodeName does not resolve but ip
    /// is given, the ip becomes the range entry.
    /// </summary>
    public static DiscoverCondition CreateDiscoverCondition(bool network, string ip, string nodeName = null)
    {
      var builder = DiscoverCondition.CreateBuilder();
      builder.AddInterface(network ? Common.Descriptor.Element.ConnectionType.IPV4_NETWORK : Common.Descriptor.Element.ConnectionType.USB);

      if (network)
      {
        string nameResolvedIp = Mvx.Resolve<IDnsService>().GetIPAddress(nodeName);

        if (nameResolvedIp != null)
        {
          builder.AddSearchAddresses(nameResolvedIp);
        }
        else if (ip != null)
        {
          builder.AddRangeSearchAddresses(new List<String> { ip });
        }
        else
        {
          // With no resolvable name and no ip there is nothing to search on the network, so null
          // is returned instead of a condition. Callers must check for null.
          return null;
        }
      }

      return builder.Build();
    }

    /// <summary>
    /// Blocks the calling thread until discovery reports a final state or 10 seconds pass. It
    /// returns (true, info, icon path) only when a matching, supported device was found; otherwise
    /// it returns (false, null, null).
    /// </summary>
    public static (bool, DeviceInfoCapability, string) SearchDeviceActually(DiscoverCondition discoverCondition, string modelName = null)
    {
      LogOutput.LogWriteAsync(LogOutput.Event.Info, $"SearchDeviceActually {discoverCondition}", errorInfo: new ElravoErrorInfo(Common.Error.ElravoCoreErrorCode.RD_CORE_NORMAL_END));

      bool isDeviceFound = false;
      DeviceInfoCapability foundDeviceInfoCapability = null;
      string iconPath = string.Empty;

      try
      {
        using (var ds = new DeviceSearcher())
        using (var mre = new ManualResetEventSlim(false))
        {
          // The status callback is deliberately empty; only search results decide the outcome.
          ds.Start(
            discoverCondition,
            (BaseFuncStatus statusCallbackResult) =>
            {
            },
            (SearchCallbackResult searchCallbackResult) =>
            {
              LogOutput.LogWriteAsync(LogOutput.Event.Debug, "serchCallbackResult in searchDeviceActually " + (searchCallbackResult?.DeviceInfoCapability?.ModelName ?? "No model name"));
              switch (searchCallbackResult.State)
              {
                // 成功してもしなくてもマネージャは探知を完了する
                default:
                  // Any state other than Success ends the wait, whether or not a device was found.
                  mre.Set();
                  break;

                // 端末機器が見つかりました
                case SearchCallbackResult.SearchState.Success:
                  if (modelName != null && modelName != searchCallbackResult.DeviceInfoCapability.ModelName)
                  {
                    // A device of a different model does not end the wait, so the search keeps
                    // listening for the requested model until the timeout.
                    break;
                  }
                  
                  // A matching model that the device table does not support still ends the wait,
                  // but is reported as not found.
                  if (Mvx.Resolve<IDeviceTableService>().Supports(searchCallbackResult.DeviceInfoCapability.ModelName))
                  {
                    // Fetching the icon here blocks this callback for up to 3 seconds inside
                    // GetDeviceImage.
                    iconPath = GetDeviceImage(searchCallbackResult.DeviceInfoCapability);
                    foundDeviceInfoCapability = searchCallbackResult.DeviceInfoCapability;
                    isDeviceFound = true;
                  }

                  mre.Set();
                  break;
              }
            },
            true);
          // The return value of Wait is ignored, so a timeout simply leaves isDeviceFound false.
          mre.Wait(10000);
        }
      }
      catch (Exception ex)
      {
        Task t = LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Unexpected exceptiopn " + ex.ToString(),
          Common.Error.ElravoCoreErrorCode.RD_CORE_NORMAL_END);
        // The log write is awaited synchronously so that the exception is recorded before the
        // method returns its not-found result.
        t.Wait();
      }

      if (isDeviceFound)
      {
        return (true, foundDeviceInfoCapability, iconPath);
      }
      else
      {
        return (false, null, null);
      }
    }

    /// <summary>
    /// Shows the unreachable-device error on the main thread when the search fails, but still
    /// returns (null, null). Callers must check deviceInfo themselves.
    /// </summary>
    private (DeviceInfoCapability deviceInfo, string iconPath) SearchDevice(DiscoverCondition discoverCondition, string modelName = null)
    {
      LogOutput.LogWriteAsync(LogOutput.Event.Info, $"Search Device with dicoveryCondition  {discoverCondition}");
      var (result, deviceInfo, iconPath) = SearchDeviceActually(discoverCondition, modelName);
      // 捜査が終わり目当ての機器が見つからない場合
      if (!result)
      {
        this.InvokeOnMainThread(() =>
        {
          LogOutput.LogWriteAsync(LogOutput.Event.Error, $"Search Device Error {deviceInfo} - {iconPath}", errorInfo: new ElravoErrorInfo(Common.Error.ElravoCoreErrorCode.RD_CORE_NORMAL_END));
          new ErrorDialogManager().ShowError(
            new ErrorInfo(
              displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE"),
              displayStringService.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE")));
        });
      }

      return (deviceInfo, iconPath);
    }

    /// <summary>
    /// Requests the icon through a callback and waits up to 3 seconds for it. If the callback does
    /// not arrive in time, or anything throws, the method returns an empty string instead of a
    /// path.
    /// </summary>
    internal static string GetDeviceImage(Common.Descriptor.Device.DeviceInfoCapability device)
    {
      var ds = Mvx.Resolve<IDataStoreService>();
      var dic = Mvx.Resolve<IDeviceIconService>();
      var dir = DataStoreServiceUtil.GetIconDirectory(ds);
      string path = string.Empty;

      try
      {
        using (var mre = new ManualResetEventSlim(false))
        {
          dic.GetDeviceIcon(
            device,
            dir,
            (string iconPath) =>
            {
              // The captured path is written from the callback, and mre.Set releases the waiting
              // thread.
              path = iconPath;
              mre.Set();
            });
            mre.Wait(3000);
          }
      }
      catch { }

      return path;
    }

    /// <summary>
    /// デバイスを選択したときの処理
    /// </summary>
    /// <param name="service">ダイアログサービス</param>
    /// <param name="deviceInfo">選択したデバイス情報</param>
    /// <param name="deviceImagePath">デバイス画像のパス</param>
    /// <param name="autoDeviceSelected">AutoDeviceSelectedであるか</param>
    /// <param name="addDevice">addDeviceであるか</param>
    /// <param name="originalDeviceContext">編集前のデバイスコンテキスト</param>
    public async Task<bool> DeviceSelected(ISelectDeviceDialogService service, DeviceInfoCapability deviceInfo, string deviceImagePath, bool autoDeviceSelected = false, bool addDevice = false, DeviceContext originalDeviceContext = null)
    {
      // 機能を取得
      return await this.DeviceSelectedCore(service, deviceInfo, deviceImagePath, autoDeviceSelected, addDevice, originalDeviceContext);
    }

    /// <summary>
    /// デバイスを選択したときの LogEvent で区切られた部分の処理
    /// </summary>
    /// <param name="service">ダイアログサービス</param>
    /// <param name="deviceInfo">選択したデバイス情報</param>
    /// <param name="deviceImagePath">デバイス画像のパス</param>
    /// <param name="autoDeviceSelected">AutoDeviceSelectedであるか</param>
    /// <param name="addDevice">addDeviceであるか</param>
    /// <param name="originalDeviceContext">編集前のデバイスコンテキスト</param>
    private async Task<bool> DeviceSelectedCore(ISelectDeviceDialogService service, DeviceInfoCapability deviceInfo, string deviceImagePath, bool autoDeviceSelected, bool addDevice, DeviceContext originalDeviceContext)
    {
      // 機能を取得
      var (deviceContext, isAuthorityCare) = await ApplicationSettingUtil.GetDeviceContext(
        deviceInfo,
        deviceImagePath,
        this.HandleAuthorityCareErrors,
        this.ShowProgressDialog);

      // Errors are handled in order of priority. A completed cloud device update is not treated as
      // an error. A network error shows the unreachable dialog and stops with false. Other errors
      // show a generic dialog unless the authority-care handler has already dealt with them, and
      // processing continues.
      if (deviceContext.Exception != null)
      {
        if (deviceContext.Exception.CoreErrorCode == Common.Error.ElravoCoreErrorCode.RD_CORE_ELRAVO_CLOUD_DEVICE_UPDATE_COMPLETED)
        {
          // do nothing
        }
        else if (deviceContext.IsNetworkError())
        {
          this.InvokeOnMainThread(
            () => new ErrorDialogManager().ShowError(
              new DeviceUnreachableError(this.displayStringService)
              {
                DeviceInfo = $"{deviceContext.DeviceInfoCapability.ModelDisplayName} [ {deviceContext.DeviceInfoCapability.DeviceName} ]",
              }));

          return false;
        }
        else if (!isAuthorityCare)
        {
          this.InvokeOnMainThread(
            () => new ErrorDialogManager().ShowError(
              new TopViewModel.GetDeviceContextError(this.displayStringService)));
        }
      }

      // ClientToken登録
      if (deviceContext.DeviceInfoCapability != null)
      {
        // The client token is registered by model name only when a capability exists, so a context
        // that failed without capability data is not registered.
        await DeviceRegistManager.RegistDevice(deviceContext.DeviceInfoCapability.ModelName);
      }

      // 直前に使っていたデバイスはデバイス使用回数を++しない
      if (!autoDeviceSelected && this.deviceInfo != null)
      {
        // This uses the instance's deviceInfo field, the previously held device, not the newly
        // selected parameter. The serial number is the identifier, and the Id is used when the
        // serial is empty.
        var deviceIdentifier = this.deviceInfo.SerialNumber;

        if (string.IsNullOrEmpty(deviceIdentifier))
        {
          deviceIdentifier = this.deviceInfo.Id;
        }

        // 設定を保存
        this.settingStoreToXMLService.UsageCountIncreaseDevice(deviceIdentifier);
      }

      if (addDevice)
      {
        // When adding a device, the new context also becomes the workflow target.
        NavigationDataStore.GetInstance().WorkflowTargetDeviceContext = deviceContext;
      }

      // 現在のタスクバス内のデバイスリストを保持しておく
      var checkCurrentUsageCountStore = ApplicationService.Instance.SettingStoreToXMLService.LoadAppSettingStoreByIntegratedType();

      // Where is lazily evaluated, so the usage-count filter runs only if this sequence is
      // enumerated.
      var enoughUsageCountDeviceList = checkCurrentUsageCountStore.DeviceSettingStoreList.Where(x => x.UsageCount >= TopViewModel.enoughFunctionUsageCount);

      // 子端末に遷移する前だった場合、loadしたデバイス情報から消す
      var bocDeviceTypes = new List<BackyardDevice.Types.BocDeviceType>();
      var currentDeviceIndex = settingStoreToXMLService.GetCurrentDeviceIndex();
      // A non-negative index means a current device exists. Its loaded BOC device types are
      // captured for navigation and then cleared from the device.
      if (currentDeviceIndex >= 0)
      {
        var currentDeviceManager = (CurrentDeviceManagerBase)this.dm.CurrentDevice;
        bocDeviceTypes = currentDeviceManager?.LoadedBocDeviceTypes;

        NavigationDataStore.GetInstance().LoadedBocDeviceTypes = bocDeviceTypes;
        this.dm.CurrentDevice.UnmakeLoadedBockDeviceTypes();
      }

      // 登録済み台数以上の機器を選択された場合
      if (!this.settingStoreToXMLService.IsDeviceRegistered(deviceContext) && addDevice)
      {
        var registeredNumberOfDevices = checkCurrentUsageCountStore.DeviceSettingStoreList?.Count ?? 0;
        // The limit is 31 devices. At 31 or more registered devices, the least-used device is
        // removed before the new one is registered, so the count stays at 31.
        if (registeredNumberOfDevices >= TopViewModel.MaxOfWatchingDevices)
        {
          // 登録済み機器台数が、制限台数以上の場合
          // 利用回数が設定値以下を型落とし対象とする

          // 一番使用回数が少ないデバイスのインデックスを取得する
          var targetIndex = this.settingStoreToXMLService.GetLeastUsedDeviceIndex();
          // A negative index means no device is eligible for removal. The limit error is shown and
          // nothing is registered.
          if (targetIndex < 0)
          {
            // 対象端末がない場合はエラーを表示して終了する
            this.InvokeOnMainThread(
              () => new ErrorDialogManager().ShowError(
                new TopViewModel.DeviceRegistrationMaxDeviceError(this.displayStringService)));

            return false;
          }

          // 現在の端末リストから対象端末を除外
          checkCurrentUsageCountStore.DeviceSettingStoreList.RemoveAt(targetIndex);
          // The reduced list is saved before RegisterDevice so that the new device is added to the
          // store that no longer holds the removed one.
          this.settingStoreToXMLService.SaveAppSettingStoreByIntegratedType(checkCurrentUsageCountStore);

          // 選択されていた機器を登録する
          this.settingStoreToXMLService.RegisterDevice(deviceContext);
          // Increasing the device-context version after registering marks the stored device set as
          // changed.
          this.settingStoreToXMLService.DeviceContextVersionUp();

          // After a removal, navigation goes to the linked child page or to HomeButton. Unlike the
          // common path below, it stores neither the BOC types nor the offering context, and never
          // opens the BOC offering page.
          this.InvokeOnMainThread(
            () =>
              {
                service.Dismiss();
                var childPageShown = false;
                var deviceNeedChoseLinkService = Elravo.UI.Core.Services.ApplicationService.Instance.DeviceNeedChoseLinkService;
                if (deviceNeedChoseLinkService is not null)
                {
                  if (deviceNeedChoseLinkService.IsDisclosureLinkObject(deviceContext))
                  {
                    childPageShown = deviceNeedChoseLinkService.ShowChildPage(
                      deviceContext,
                      addDevice,
                      this.navigationService);
                  }
                }

                if (!childPageShown)
                {
                  NavigationDataStore.GetInstance().DeviceContext = deviceContext;
                  this.navigationService.TransitionWhenNotContained(Elravo.UI.Core.Services.Pages.HomeButton);
                }
              });

            return true;
          }
          else
          {
            // 登録済み機器が、制限台数以下の場合
            // そのまま登録する
            this.settingStoreToXMLService.RegisterDevice(deviceContext);
            this.settingStoreToXMLService.DeviceContextVersionUp();
          }
        }

        // On the common path, the dialog closes and the linked child page takes priority.
        // Otherwise the context, the BOC types and the offering context are stored, and navigation
        // goes to the BOC offering page when the device is discoverable as BOC, or to HomeButton.
        this.InvokeOnMainThread(
          () =>
            {
              service.Dismiss();
              var childPageShown = false;
              var deviceNeedChoseLinkService = Elravo.UI.Core.Services.ApplicationService.Instance.DeviceNeedChoseLinkService;
              if (deviceNeedChoseLinkService is not null)
              {
                if (deviceNeedChoseLinkService.IsDisclosureLinkObject(deviceContext))
                {
                  childPageShown = deviceNeedChoseLinkService.ShowChildPage(
                    deviceContext,
                    addDevice,
                    this.navigationService);
                }
              }

              if (!childPageShown)
              {
                NavigationDataStore.GetInstance().DeviceContext = deviceContext;
                NavigationDataStore.GetInstance().BocDeviceTypes = bocDeviceTypes;
                NavigationDataStore.GetInstance().ThankyouOfferingBOCDeviceContext = deviceContext;

                this.navigationService.TransitionWhenNotContained(
                  deviceContext != null && deviceContext.DeviceInfoCapability.DiscoverableAsBoc
                    ? Elravo.UI.Core.Services.Pages.ThankyouOfferingBOCSelect
                    : Elravo.UI.Core.Services.Pages.HomeButton);
              }
            });

        return true;
    }

    private async Task RestorePreviousDeviceContextIfChanged(DeviceContext previousDeviceContext)
    {
      // Switches back only when a previous context exists and the current device's Id differs from
      // it.
      if (previousDeviceContext != null && this.dm.CurrentDevice.Id != previousDeviceContext.Id)
      {
        await this.dm.SelectDevice(previousDeviceContext.DeviceInfoCapability.Id);
        // After SelectDevice, the matching context is looked up again in the new current device's
        // list by Id. FirstOrDefault can return null, and that null is stored as it is.
        previousDeviceContext = this.dm.CurrentDevice.DeviceContexts.FirstOrDefault(x => x.Id == previousDeviceContext.Id);
        NavigationDataStore.GetInstance().DeviceContext = previousDeviceContext;
      }
    }

    private async Task ShowThankyouOfferingBOCPagesIfNeeded(DeviceContext deviceContext, bool addDevice)
    {
    }

    public void DeviceSelectCanceled(ISelectDeviceDialogService service)
    {
      // Cancelling only closes the dialog; the current device and settings are left unchanged.
      service.Dismiss();
    }

    public void OnCloseTopView()
    {
      // Releases and disposes the view-loaded mutex when one is held.
      if (this._viewLoadedMutex is not null)
      {
        try
        {
          // ReleaseMutex throws when the calling thread does not own the mutex. That exception is
          // swallowed, so Dispose is skipped in that case.
          this._viewLoadedMutex.ReleaseMutex();
          this._viewLoadedMutex.Dispose();
        }
        catch
        {
          // do nothing
        }
        finally
        {
          // The field is cleared even after a failure, so a second call does nothing.
          this._viewLoadedMutex = null;
        }
      }
    }
  }
}
