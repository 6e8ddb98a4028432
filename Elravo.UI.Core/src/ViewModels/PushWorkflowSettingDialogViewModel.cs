/*
 * Backs a dialog where the user marks which workflows of the current device are push workflows.
 * The constructor resolves the setting services, builds one display object per workflow, flags
 * those whose Uuid is in the saved push-ID list, and sorts them. OK logs the tap, compares the
 * flags with that list, writes the list only if something changed, then dismisses. Cancel logs and
 * dismisses without saving. The list is loaded in GetWorkflowDisplayObject and changed in
 * SaveWorkflowSetting, so both methods share it through a field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.Core.ViewModels;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;
using Elravo.Common.Log;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Push Workflow Viewmodel
    /// </summary>
    public class PushWorkflowSettingDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// DeviceContext
        /// </summary>
        private DeviceContext deviceContext = null;
        /// <summary>
        /// SettingsToXMLService
        /// </summary>
        private ISettingStoreToXMLService settingStoreToXMLService = null;
        /// <summary>
        /// SettingService
        /// </summary>
        private ISettingStoreService settingStoreService = null;
        /// <summary>
        /// Settingダイアログのサービス
        /// </summary>
        private IPushWorkflowSettingDialogService pushWorkflowSettingDialogService = null;
        /// <summary>
        /// 機器情報とワークフロー情報
        /// </summary>
        public ObservableCollection<WorkflowDisplayObject> WorkflowCollection { get; private set; }
        /// <summary>
        /// Push Workflow登録済リスト
        /// </summary>
        private List<string> pushWorkflowList = null;
        /// <summary>
        /// OKボタンコマンド
        /// </summary>
        private ElravoMvxCommand okCommand = null;
        /// <summary>
        /// OKボタン
        /// </summary>
        public ElravoMvxCommand OkCommand
        {
            get
            {
                // Created on first read and then reused, so every binding gets the same command
                // instance.
                return okCommand = okCommand ?? new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(
                        LogOutput.Event.UserOperation,
                        "TraceCommand",
                        LogOutput.TypeAnalysis,
                        null, null);
                    // Saving comes before Dismiss so the list is written while the dialog is still
                    // open; if saving throws, this body never reaches Dismiss.
                    SaveWorkflowSetting();
                    pushWorkflowSettingDialogService.Dismiss();
                });
            }
        }
        /// <summary>
        /// キャンセルボタンコマンド
        /// </summary>
        private ElravoMvxCommand cancelCommand = null;
        /// <summary>
        /// キャンセルボタン
        /// </summary>
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand = cancelCommand ??
                    new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(
                        LogOutput.Event.UserOperation,
                        "TraceCommand",
                        LogOutput.TypeAnalysis,
                        null, null);
                    // Nothing is saved, and any IsPushWorkflow flags the user toggled stay only in
                    // the display objects.
                    pushWorkflowSettingDialogService.Dismiss();
                });            
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pushWorkflowSettingDialogService">Settingダイアログのサービス</param>
        /// <param name="deviceContext">デバイスコンテキスト</param>
        public PushWorkflowSettingDialogViewModel(IPushWorkflowSettingDialogService pushWorkflowSettingDialogService, DeviceContext deviceContext)
        {
            this.deviceContext = deviceContext;
            this.pushWorkflowSettingDialogService = pushWorkflowSettingDialogService;
            // Both setting services must be resolved before the next line, because
            // GetWorkflowDisplayObject passes them to WorkflowManager.
            settingStoreToXMLService = Mvx.Resolve<ISettingStoreToXMLService>();
            settingStoreService = Mvx.Resolve<ISettingStoreService>();
            // GetWorkflowDisplayObject returns a deferred Select; the ObservableCollection
            // constructor enumerates it here, so each display object is built once, at this point.
            var collection = new ObservableCollection<WorkflowDisplayObject>(GetWorkflowDisplayObject(deviceContext.DeviceInfoCapability));

            // Sorting returns a new collection, so WorkflowCollection is assigned once, already in
            // display order.
            this.WorkflowCollection = this.SortWorkflowDisplayObjectList(collection);
        }

        /// <summary>
        /// DeviceInfoCapabilityからWorkflowの一覧を取得する
        /// </summary>
        /// <param name="deviceInfoCapability">DeviceInfoCapability</param>
        /// <returns>WorkflowDisplayObjectのリスト</returns>
        private IEnumerable<WorkflowDisplayObject> GetWorkflowDisplayObject(DeviceInfoCapability deviceInfoCapability)
        {
            // With no capability the result is empty and pushWorkflowList stays null;
            // SaveWorkflowSetting then loops over nothing and never touches the list.
            if (deviceInfoCapability == null)
            {
                return new List<WorkflowDisplayObject>();
            }

            List<Workflow> workflowList = WorkflowManager.GetWorkflowList(deviceInfoCapability, settingStoreToXMLService, settingStoreService);
            // This holds the push IDs of all workflows, not only those of this device, and is kept
            // for saving.
            this.pushWorkflowList = WorkflowManager.GetAllPushWorkflowIdList(settingStoreToXMLService, settingStoreService);

            var displayIconService = Mvx.Resolve<IDisplayIconService>();
            var functionDisplayService = Mvx.Resolve<IFunctionDisplayService>();
            var displayNameService = Mvx.Resolve<IDisplayNameService>();

            // Each workflow's initial push flag is whether its Uuid is already in the saved list.
            return workflowList.Select(e =>
                new WorkflowDisplayObject(
                    e,
                    deviceInfoCapability,
                    () => { },
                    displayIconService,
                    functionDisplayService,
                    displayNameService,
                    this.pushWorkflowList.Contains(e.Uuid)
                ));
        }

        /// <summary>
        /// Workflow List を Sortする
        /// 表示順
        ///  第1キー： ShortDeviceName の 昇順
        ///  第2キー： Connection の 昇順
        ///  第3キー： CreatedDate の 昇順
        /// </summary>
        /// <param name="workflowCollection"></param>
        /// <returns>Sortした結果</returns>
        private ObservableCollection<WorkflowDisplayObject> SortWorkflowDisplayObjectList(ObservableCollection<WorkflowDisplayObject> workflowCollection)
        {
            // For example, two workflows with the same short device name and connection
            // description are shown with the earlier CreatedDate first.
            return new ObservableCollection<WorkflowDisplayObject>(
                workflowCollection.OrderBy(e => e.DeviceInfoDisplayObject.ShortDeviceName)
                .ThenBy(e => e.DeviceInfoDisplayObject.ConnectionDescription)
                .ThenBy(e => e.Workflow.CreatedDate));
        }

        /// <summary>
        /// ワークフローの保存
        /// </summary>
        private void SaveWorkflowSetting()
        {
            // Set only when the list actually changes, so an unchanged dialog causes no file
            // write.
            bool isSaved = false;
            foreach (var workflow in this.WorkflowCollection)
            {
                // For example, with saved list {A}, a newly flagged workflow B is added and an
                // unflagged A is removed, giving {B}; workflows whose flag matches the list are
                // skipped.
                if (workflow.IsPushWorkflow && !this.pushWorkflowList.Contains(workflow.Workflow.Uuid))
                {
                    this.pushWorkflowList.Add(workflow.Workflow.Uuid);
                    isSaved = true;
                }
                else if (!workflow.IsPushWorkflow && this.pushWorkflowList.Contains(workflow.Workflow.Uuid))
                {
                    this.pushWorkflowList.Remove(workflow.Workflow.Uuid);
                    isSaved = true;
                }
            }

            // The file service is resolved only when there is something to write.
            if (isSaved)
            {
                IFileService fileService = Mvx.Resolve<IFileService>();
                // The whole list is saved, so push IDs belonging to workflows not shown in this
                // dialog are kept as they were loaded.
                WorkflowManager.SavePushWorkflowList(this.pushWorkflowList, settingStoreToXMLService, fileService);
            }
        }

    }
}
