/*
 * Base view model for one action part of a workflow screen. It holds the part's action type,
 * device context and mode, plus the icon, name and settings-button text looked up from the action
 * type, and a collection of configured parameters for display. In button-registration mode for an
 * output action, the constructor fills a combo box list with the output actions the scan action
 * service offers for the target device and preselects the entry matching the action type. Later
 * changes of that selection write the chosen type into NavigationDataStore, run the optional
 * reload callback and raise SelectedItemChangedEvent. Subclasses supply view loading and the
 * settings command logic.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter;
using Elravo.Common.Descriptor.Workflow;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    public abstract class WorkflowActionPartsBaseViewModel : MvxViewModel
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these services are already
        /// resolved when the constructor reads icons and names.
        /// </summary>
        protected IDefaultSettingService defaultSettingService = Mvx.Resolve<IDefaultSettingService>();
        protected ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();
        protected IErrorMessageService errorMessageService = Mvx.Resolve<IErrorMessageService>();
        protected IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();
        protected IDisplayIconService displayIconService = Mvx.Resolve<IDisplayIconService>();
        protected IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        protected ErrorDialogManager errorDialogManager = new ErrorDialogManager();
        /// <summary>
        /// Singleton store; the selection setter writes the chosen output action type into this
        /// same instance.
        /// </summary>
        protected NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();

        /// <summary>
        /// 設定パラメータ表示用リスト
        /// </summary>
        public ObservableCollection<ConfiguredParameterDispObj> ConfiguredParameterCollection { get; } = new ObservableCollection<ConfiguredParameterDispObj>();

        /// <summary>
        /// Passing true for isReloadOutput is left to the caller; it defaults to false.
        /// </summary>
        public abstract Task OnViewLoaded(WorkflowMode mode, bool isReloadOutput = false);

        public WorkflowActionType ActionType { get; }
        public DeviceContext DeviceContext { get; }
        public WorkflowMode Mode { get; }
        public ObservableCollection<WorkflowTemplateDisplayObject> WorkflowActionTemplateCollection { get; }
        /// <summary>
        /// Optional callback passed to the constructor; when it is null, the ?. call in the
        /// selection setter skips it.
        /// </summary>
        private System.Action ReloadOutputAction { get; }

        /// <summary>
        /// コンボボックスの表示の有無
        /// </summary>
        private bool showWorkflowComboBox;
        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged, unlike the string
        /// properties below.
        /// </summary>
        public bool ShowWorkflowComboBox
        {
            get { return this.showWorkflowComboBox; }
            set
            {
                this.showWorkflowComboBox = value;
                this.RaisePropertyChanged(() => this.ShowWorkflowComboBox);
            }
        }

        /// <summary>
        /// 選択された中間処理or出力先
        /// </summary>
        private WorkflowTemplateDisplayObject selectedWorkflowAction;
        /// <summary>A later choice of the action, with its type (the button-registration screen rebuilds its output part).</summary>
        public event Action<WorkflowActionType> SelectedItemChangedEvent;
        /// <summary>
        /// The first assignment, made while the field is still null, only stores and notifies. Any
        /// later assignment also runs the extra steps. Example: the constructor preselects
        /// SaveLocal, then the user picks SendEmail; the store's output types become [SendEmail],
        /// the reload callback runs, and the event fires with SendEmail.
        /// </summary>
        public WorkflowTemplateDisplayObject SelectedWorkflowAction
        {
            get
            {
                return this.selectedWorkflowAction;
            }
            set
            {
                // A null backing field marks the first assignment, which comes from the
                // constructor's preselection.
                if (this.selectedWorkflowAction != null)
                {
                    this.selectedWorkflowAction = value;
                    this.RaisePropertyChanged(() => this.SelectedWorkflowAction);

                    // 初回以降の変更時は選択したOutput定義に合わせてコントロールを再描画する
                    NavigationDataStore.GetInstance().WorkflowOutputActionTypes = new System.Collections.Generic.List<WorkflowActionType>()
                        { this.selectedWorkflowAction.ActionType };

                    // The callback and the event run only after the store already holds the new
                    // single-entry type list.
                    this.ReloadOutputAction?.Invoke();
                    this.SelectedItemChangedEvent?.Invoke(this.selectedWorkflowAction.ActionType);
                }
                else
                {
                    this.selectedWorkflowAction = value;
                    this.RaisePropertyChanged(() => this.SelectedWorkflowAction);
                }
            }
        }

        /// <summary>
        /// アイコン画像のパス
        /// </summary>
        private string actionImagePath;
        /// <summary>
        /// Notifies only when the value actually changes; the same holds for ActionName and
        /// SettingButtonName.
        /// </summary>
        public string ActionImagePath
        {
            get { return this.actionImagePath; }
            set
            {
                if (this.actionImagePath != value)
                {
                    this.actionImagePath = value;
                    this.RaisePropertyChanged(() => this.ActionImagePath);
                }
            }
        }

        /// <summary>
        /// タイトル部テキストブロック表示アクション名
        /// </summary>
        private string actionName;
        public string ActionName
        {
            get { return this.actionName; }
            set
            {
                if (this.actionName != value)
                {
                    this.actionName = value;
                    this.RaisePropertyChanged(() => this.ActionName);
                }
            }
        }

        /// <summary>
        /// 設定ボタン名
        /// </summary>
        private string settingButtonName;
        public string SettingButtonName
        {
            get { return this.settingButtonName; }
            set
            {
                if (this.settingButtonName != value)
                {
                    this.settingButtonName = value;
                    this.RaisePropertyChanged(() => this.SettingButtonName);
                }
            }
        }

        /// <summary>
        /// [設定]ボタン クリックイベント時のコマンド
        /// </summary>
        private ElravoMvxCommand actionSettingCommand;
        /// <summary>
        /// Created on first read and reused afterwards, tying the command to the two abstract
        /// methods.
        /// </summary>
        public ElravoMvxCommand ActionSettingCommand =>
            this.actionSettingCommand ?? (this.actionSettingCommand = new ElravoMvxCommand(this.ActionSettingCommandExecute, this.ActionSettingCommandCanExecute));

        /// <summary>
        /// [設定]ボタン クリックイベント時のコマンド
        /// </summary>
        protected abstract void ActionSettingCommandExecute();

        /// <summary>
        /// [設定]ボタン クリックイベント時のコマンドの実行可/不可
        /// </summary>
        protected abstract bool ActionSettingCommandCanExecute();

        /// <summary>
        /// 中間処理/出力先 選択時の入力ファイル名リスト生成
        /// </summary>
        private void SetWorkflowActionTemplateCollection()
        {
            IScanActionService scanActionService = Mvx.Resolve<IScanActionService>();
            // Falls back to false when the store has no target device context or no capability
            // info, so the non-high-end action list is requested.
            var highEndDevice = NavigationDataStore.GetInstance().WorkflowTargetDeviceContext?.DeviceInfoCapability?.IsHighEndModel ?? false;
            // Each known scan action adds one template with its matching action type, in the order
            // the service returns them. Actions not listed in the switch reach default and add
            // nothing.
            foreach (var scanAction in scanActionService.GetWFLScanActions(highEndDevice))
            {
                switch (scanAction)
                {
                    case ScanAction.SaveToLocal:
                        this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveLocal));
                        break;
                    case ScanAction.OpenInApp:
                        this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.OpenApplication));
                        break;
                    case ScanAction.SendEmail:
                        this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SendEmail));
                        break;
                    case ScanAction.SaveToCloud:
                        this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveCloud));
                        break;
                    case ScanAction.SaveToSharePoint:
                        this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveToSharePoint));
                        break;
                    case ScanAction.SendToEmail:
                        this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SendToEmail));
                        break;
                    case ScanAction.SaveToFTP:
                        this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveToFTP));
                        break;
                    case ScanAction.SaveToSharePointOnline:
                        this.WorkflowActionTemplateCollection.Add(new WorkflowTemplateDisplayObject(WorkflowActionType.SaveToSharePointOnline));
                        break;
                    default:
                        continue;
                }
            }
            // Picks the first template whose type equals ActionType, or null when none matches.
            // Because this runs from the constructor while the field is null, it takes the
            // first-time branch and triggers no reload or event.
            this.SelectedWorkflowAction = this.WorkflowActionTemplateCollection?.FirstOrDefault(i => i.ActionType == this.ActionType);
        }



        /// <summary>
        /// Only ButtonRegistration mode with an output action type shows the combo box and fills
        /// its list. Every other case hides the combo box and leaves
        /// WorkflowActionTemplateCollection empty.
        /// </summary>
        public WorkflowActionPartsBaseViewModel(
            WorkflowActionType actionType,
            DeviceContext deviceContext,
            WorkflowMode mode,
            System.Action reloadOutputAction = null)
        {
            this.ActionType = actionType;
            this.DeviceContext = deviceContext;
            this.Mode = mode;
            // These lookups use the services set by the field initializers.
            this.ActionImagePath = displayIconService.GetWorkflowActionIcon(actionType);
            this.ActionName = displayNameService.Get(actionType);
            this.SettingButtonName = displayNameService.GetWorkflowActionButtonName(actionType);

            this.ReloadOutputAction = reloadOutputAction;

            // The collection must exist before SetWorkflowActionTemplateCollection adds to it just
            // below.
            this.WorkflowActionTemplateCollection = new ObservableCollection<WorkflowTemplateDisplayObject>();

            if (this.Mode == WorkflowMode.ButtonRegistration && actionType.IsOutputActionType())
            {
                this.ShowWorkflowComboBox = true;
                SetWorkflowActionTemplateCollection();
            }
            else
            {
                this.ShowWorkflowComboBox = false;
            }
        }

        /// <summary>
        /// A workflow counts as readable when it has at least one input job and at least one filter
        /// or output job. Example: input 1, filter 0, output 2 gives true; input 1, filter 0,
        /// output 0 gives false; input 0 gives false whatever the rest.
        /// </summary>
        public static bool IsReadableWorkflow(Workflow savedWorkflow)
        {
            return savedWorkflow.InputJobsCount > 0 && (savedWorkflow.FilterJobsCount > 0 || savedWorkflow.OutputJobsCount > 0);
        }
    }
}
