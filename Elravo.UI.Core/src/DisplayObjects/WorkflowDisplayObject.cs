/*
 * Builds the home-screen button for one workflow. At construction it takes the name, device info
 * and one-touch flag from the workflow and builds three layered icons, normal, pressed and
 * managed, through the icon service. The icon mark and tooltip depend on the push flag and, for
 * push workflows, on whether the process-control service reports a monitor. Changing
 * IsPushWorkflow rebuilds the icons and raises change for every property. HasNotification,
 * ShouldConfirmPassword and the admin-mode flags are not cached; each read recomputes them from
 * services and settings resolved at that moment.
 */
using System;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.DisplayObjects
{
    public partial class WorkflowDisplayObject : MvxNotifyPropertyChanged,IHomeButtonDisplayObject
    {

        #region サービスで使用するフィールド
        /// <summary>
        /// Supplies every icon path used by the three layered icons.
        /// </summary>
        private IDisplayIconService displayIconService;
        private IFunctionDisplayService functionDisplayService;
        private IDisplayNameService displayNameService;
        #endregion

        #region privateのフィールド
        private bool isPushWorkflow;
        #endregion

        #region public のフィールド
        private bool isChecked;
        #endregion

        #region プロパティ
        /// <summary>
        /// ホームでのボタンに表示するデータ
        /// </summary>
        public Workflow Workflow { get; private set; }
        /// <summary>
        /// 表示名
        /// </summary>
        public string DisplayName { get; private set; }
        /// <summary>
        /// Starts as the workflow name, but CreateNormalIcon overwrites it each time the icons are
        /// rebuilt.
        /// </summary>
        public string ToolTipString { get; private set; }
        /// <summary>
        /// デバイス情報
        /// </summary>
        public DeviceInfoDisplayObject DeviceInfoDisplayObject { get; private set; }
        /// <summary>
        /// ワンタッチワークフローであるかどうか
        /// （確認画面なしで実行されるワークフローかどうか）
        /// </summary>
        public bool IsOneTouchWorkflow { get; private set; }
        /// <summary>
        /// 通常のアイコン
        /// </summary>
        public LayeredIconDisplayObject NormalIcon { get; private set; }
        /// <summary>
        /// 押したときのアイコン
        /// </summary>
        public LayeredIconDisplayObject PressedIcon { get; private set; }
        /// <summary>
        /// マネージャーから編集されたときのアイコン
        /// </summary>
        public LayeredIconDisplayObject ManagedIcon { get; private set; }
        /// <summary>
        /// 押したときのアクション
        /// </summary>
        public Action PressedAction { get; private set; }        
        public DeviceInfoCapability DeviceInfoCapability { get; set; }
        public bool ShouldShowMenu
        {
            get
            {
                // The menu is shown exactly when the cell is not grayed out.
                return !IsGrayoutCell;
            }
        }
        public string AutomationID => string.Empty;

        /// <summary>
        /// 押したときに管理者パスワード入力を要求するかどうか
        /// </summary>
        public bool ShouldConfirmPassword
        {
            get
            {
                // A new ApplicationSettingService is built on every read rather than kept in a
                // field.
                var setting = new ApplicationSettingService(MvvmCross.Platform.Mvx.Resolve<ISettingStoreToXMLService>());
                // True only when the device capability is known, the device is a high-end model
                // and the restrict-modify setting is on; a null DeviceInfoCapability gives false.
                return (this.DeviceInfoCapability?.IsHighEndModel ?? false)
                    && setting.AppSetting.AdministratorSetting.IsRestrictWorkflowModify;
            }
        }

        /// <summary>
        /// 通知有無
        /// </summary>
        public bool HasNotification
        {
            // A missing checker counts as false, so no notification shows until one is assigned.
            get
            {
                // 高機能、かつプッシュワークフローなら
                if (this.NotificationCheckablityChecker?.Invoke() ?? false)
                {
                    // と、デバイス情報が取れたらなら
                    var device = ApplicationService.Instance.DeviceManager.GetDeviceContext(this.DeviceInfoCapability, null);
                    if (device != null && this.Workflow.WorkflowType == Workflow.Types.WorkflowType.Normal)
                    {
                        // For a Normal workflow on a device whose context was found, the result is
                        // true exactly when that context has no PrintCapability; every other path
                        // ends in false.
                        return device.PrintCapability == null;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Not admin with an export workflow gives IsUpdateAvailable false and IsGrayoutCell true;
        /// admin mode makes both ignore the export flag, giving update true and grayout false.
        /// </summary>
        public bool IsUpdateAvailable => !IsWorkflowAdminMode && !Workflow.IsExportWorkflow;
        /// <summary>
        /// CanResolve is checked first, so a missing IChangeDefaultService means not admin instead
        /// of a resolve exception.
        /// </summary>
        public bool IsWorkflowAdminMode => Mvx.CanResolve<IChangeDefaultService>() && Mvx.Resolve<IChangeDefaultService>().IsWorkflowAdmin();
        public bool IsGrayoutCell => !IsWorkflowAdminMode && Workflow.IsExportWorkflow;
        public bool IsExportWorkflow => Workflow.IsExportWorkflow;

        /// <summary>
        /// プッシュワークフローかどうか
        /// </summary>
        public bool IsPushWorkflow
        {
            get { return this.isPushWorkflow; }
            set
            {
                if (this.isPushWorkflow != value)
                {
                    this.isPushWorkflow = value;
                    // The icons are rebuilt before the notification, so bindings that re-read
                    // NormalIcon, PressedIcon, ManagedIcon and ToolTipString get the new values.
                    RefreshIcons();
                    RaiseAllPropertiesChanged();
                }
            }
        }

        public bool IsChecked
        {
            get { return this.isChecked; }
            set
            {
                if (this.isChecked != value)
                {
                    this.isChecked = value;
                    // Uses the MvvmCross base method, which signals all properties at once, not
                    // the RaiseAllPropertyChanged method below.
                    RaiseAllPropertiesChanged();
                }
            }
        }

        /// <summary>
        /// 通知を表示可能かどうかを問い合わせるためのハンドラ
        /// </summary>
        public Func<bool> NotificationCheckablityChecker { get; set; }

        #endregion

	    public WorkflowDisplayObject(Workflow workflow, DeviceInfoCapability deviceInfoCapability, Action pressedAction, IDisplayIconService displayIconService, IFunctionDisplayService functionDisplayService, IDisplayNameService displayNameService, bool isPushWorkflow)
		{
			this.Workflow = workflow;
            this.DeviceInfoCapability = deviceInfoCapability;
			this.displayIconService = displayIconService;
			this.functionDisplayService = functionDisplayService;
			this.displayNameService = displayNameService;

			// DisplayName and ToolTipString are set before RefreshIcons, which then replaces
			// ToolTipString for a disabled push workflow.
			this.DisplayName = workflow.Description.Name;
            this.ToolTipString = workflow.Description.Name;

            // The DeviceInfoDisplayObject gets the name service resolved here from the container,
            // not the displayNameService argument.
            var displayName = Mvx.Resolve<IDisplayNameService>();
            this.DeviceInfoDisplayObject = new DeviceInfoDisplayObject(displayName) { DeviceInfo = deviceInfoCapability };
            IsOneTouchWorkflow = !workflow.RequireConfirmation;

            // Assigns the field rather than the property, so construction builds the icons once
            // without raising change events.
            this.isPushWorkflow = isPushWorkflow;
            RefreshIcons();

            PressedAction = pressedAction;
		}

        /// <summary>
        /// Workflowを変更した際に実行するのがベスト
        /// </summary>
        private void RefreshIcons()
        {
            // The normal and pressed icons share one mark type computed here; the managed icon
            // uses the raw push flag instead.
            WorkflowIconMarkType markType = GetWorkflowMarkType(this.isPushWorkflow);
            NormalIcon = CreateNormalIcon(this.Workflow, markType);
            PressedIcon = CreatePressedIcon(this.Workflow, markType);
            ManagedIcon = CreateManagedIcon(this.Workflow, this.isPushWorkflow);
        }


	    /// <summary>
	    /// Raises change only for HasNotification, unlike the base RaiseAllPropertiesChanged used
	    /// by the setters.
	    /// </summary>
	    public void RaiseAllPropertyChanged()
        {
            RaisePropertyChanged(() => HasNotification);
        }
        
        private LayeredIconDisplayObject CreateNormalIcon(Workflow workflow, WorkflowIconMarkType markType)
        {
            // 背面アイコンを決める
            string body = string.Empty;
            // Body stays empty unless the workflow is an Output workflow that has a first output
            // job.
            if (workflow.WorkflowType == Workflow.Types.WorkflowType.Output)
            {
                SerializedJob firstOutputJob = workflow.GetOutputJobs(0);
                if (firstOutputJob != null)
                {
                    // A cloud-save job uses the cloud icon for its service type; if its parameters
                    // cannot be built, it falls back to the generic job icon like any other job.
                    if (firstOutputJob.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SaveToCloud)))
                    {
                        SaveFileToCloudJobParam saveFileToCloudJobParam = WorkflowJobHelper.CreateSaveFileToCloudJobParam(firstOutputJob);
                        body = (saveFileToCloudJobParam != null) ? this.displayIconService.GetCloudLargeIcon(saveFileToCloudJobParam.ServiceType) : this.displayIconService.GetWorkflowOutputJobIcon(firstOutputJob.JobId);
                    }
                    else
                    {
                        body = this.displayIconService.GetWorkflowOutputJobIcon(firstOutputJob.JobId);
                    }
                }
            }

            // 背景アイコンを決める
            string background = this.displayIconService.GetWorkflowBackground();

            // 枠アイコンを決める
            WorkflowIconFrameType frameType = this.GetFrameType(workflow);
            string frame = this.displayIconService.GetWorkflowFrame(frameType);

            // マークを決める
            string mark = displayIconService.GetWorkflowMark(markType);

            var displayStringService = Mvx.Resolve<IDisplayStringService>();
            // For a disabled push workflow, the tooltip is the name, a line break and a resource
            // message formatted with two other resource strings; otherwise it is just the name.
            // This runs on every icon build, including the pressed one.
            ToolTipString = markType == WorkflowIconMarkType.DisabledPushWorkflow ? workflow.Description.Name + Environment.NewLine + string.Format(displayStringService.GetString("WFL_CANNOT_RUN_TOOLTIP"), displayStringService.GetString("INF_NOTIFICATION_MONITOR_ALWAYS"), displayStringService.GetString("INF_NOTIFICATION_TITLE")) : workflow.Description.Name;

            return new LayeredIconDisplayObject(background, body, frame, mark);
        }

        private LayeredIconDisplayObject CreatePressedIcon(Workflow workflow, WorkflowIconMarkType markType)
        {
            // Builds a separate object with the same layers as the normal icon and sets
            // ToolTipString again to the same value.
            return CreateNormalIcon(workflow, markType);
        }

        private LayeredIconDisplayObject CreateManagedIcon(Workflow workflow, bool isPushWorkflow)
        {
            // 背面アイコンを決める
            string body = string.Empty;
            if (workflow.WorkflowType == Workflow.Types.WorkflowType.Output)
            {
                SerializedJob firstOutputJob = workflow.GetOutputJobs(0);
                if (firstOutputJob != null)
                {
                    if (firstOutputJob.JobId.Equals(WorkflowJobHelper.GetJobId(ScanAction.SaveToCloud)))
                    {
                        SaveFileToCloudJobParam saveFileToCloudJobParam = WorkflowJobHelper.CreateSaveFileToCloudJobParam(firstOutputJob);
                        // Same body rules as the normal icon, but drawn from the managed,
                        // small-symbol icon set.
                        body = (saveFileToCloudJobParam != null) ? this.displayIconService.GetCloudManagedSmallSymbolIcon(saveFileToCloudJobParam.ServiceType) : this.displayIconService.GetManagedWorkflowOutputJobIcon(firstOutputJob.JobId);
                    }
                    else
                    {
                        body = this.displayIconService.GetManagedWorkflowOutputJobIcon(firstOutputJob.JobId);
                    }
                }                
            }

            // 背景アイコンを決める
            string background = this.displayIconService.GetManagedWorkflowBackground();

            // 枠アイコンを決める
            WorkflowIconFrameType frameType = this.GetFrameType(workflow);
            string frame = this.displayIconService.GetManagedWorkflowFrame(frameType);

            // マークを決める
            string mark = isPushWorkflow ? this.displayIconService.GetManagedWorkflowMark(WorkflowIconMarkType.PushWorkflow) : this.displayIconService.GetManagedWorkflowMark(WorkflowIconMarkType.Normal);

            // The mark here is only Normal or PushWorkflow; the monitor check in
            // GetWorkflowMarkType is not applied to the managed icon.
            return new LayeredIconDisplayObject(background, body, frame, mark);
        }


        private WorkflowIconFrameType GetFrameType(Workflow workflow)
        {
            // Workflows that run without confirmation, the same ones flagged IsOneTouchWorkflow,
            // get the Shortcut frame.
            if (!workflow.RequireConfirmation)
            {
                return WorkflowIconFrameType.Shortcut;
            }

            return WorkflowIconFrameType.Normal;
        }

        /// <summary>
        /// A non-push workflow gives Normal. For a push workflow, a registered process-control
        /// service that reports no monitor gives DisabledPushWorkflow; an unregistered service or
        /// an existing monitor gives PushWorkflow.
        /// </summary>
        private WorkflowIconMarkType GetWorkflowMarkType(bool isPushWorkflow)
        {
            // 通常ワークフロー？
            if (!isPushWorkflow)
            {
                return WorkflowIconMarkType.Normal;
            }

            // プッシュワフロー（つまりプッシュワフローかつ、ip5sオン）
            if (Mvx.CanResolve<IIPSProcessControlService>() && !Mvx.Resolve<IIPSProcessControlService>().IsMonitorExist())
            {
                // プッシュワフローだけど、ip5sが動いていない
                return WorkflowIconMarkType.DisabledPushWorkflow;
            }
            else
            {
                // プッシュワフローで、ip5sが動いている
                return WorkflowIconMarkType.PushWorkflow;
            }
        }
    }
}
