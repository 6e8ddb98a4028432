/*
 * Abstract base for view models that present one workflow output action within button
 * registration. At construction it resolves shared services and fills the action's icon, name and
 * settings-button label from the action type. It also exposes a lazily created settings command
 * whose execute and can-execute logic subclasses supply. Subclasses implement OnViewLoaded and
 * fill ConfiguredParameterCollection.
 */
using MvvmCross;
using MvvmCross.ViewModels;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels.PushFunctionSetting
{
    public abstract class ButtonRegistrationOutputActionPartsBaseViewModel : MvxViewModel
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these services are already
        /// resolved when the constructor uses displayIconService and displayNameService. Each
        /// instance performs its own Resolve calls.
        /// </summary>
        protected IDefaultSettingService defaultSettingService = Mvx.IoCProvider.Resolve<IDefaultSettingService>();
        protected ILocalizeService localizeService = Mvx.IoCProvider.Resolve<ILocalizeService>();
        protected IErrorMessageService errorMessageService = Mvx.IoCProvider.Resolve<IErrorMessageService>();
        protected IDisplayNameService displayNameService = Mvx.IoCProvider.Resolve<IDisplayNameService>();
        protected IDisplayIconService displayIconService = Mvx.IoCProvider.Resolve<IDisplayIconService>();
        protected IDisplayStringService displayStringService = Mvx.IoCProvider.Resolve<IDisplayStringService>();
        protected ErrorDialogManager errorDialogManager = new();
        protected NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();
        public WorkflowActionType ActionType { get; }
        public DeviceContext DeviceContext { get; }
        public WorkflowMode Mode { get; }

        /// <summary>
        /// Get-only and created once, so bindings always see the same collection. Its contents must
        /// be changed in place.
        /// </summary>
        public ObservableCollection<ConfiguredParameterDispObj> ConfiguredParameterCollection { get; } = new ObservableCollection<ConfiguredParameterDispObj>();

        private string actionImagePath;
        public string ActionImagePath
        {
            get { return actionImagePath; }
            set
            {
                if (actionImagePath != value)
                {
                    actionImagePath = value;
                    RaisePropertyChanged(() => ActionImagePath);
                }
            }
        }

        private string actionName;
        public string ActionName
        {
            get { return actionName; }
            set
            {
                if (actionName != value)
                {
                    actionName = value;
                    RaisePropertyChanged(() => ActionName);
                }
            }
        }

        private string settingButtonName;
        public string SettingButtonName
        {
            get { return settingButtonName; }
            set
            {
                if (settingButtonName != value)
                {
                    settingButtonName = value;
                    RaisePropertyChanged(() => SettingButtonName);
                }
            }
        }

        private ElravoMvxCommand actionSettingCommand;
        /// <summary>
        /// Built on first access, not in the base constructor, so the subclass's abstract overrides
        /// are only bound and invoked after the subclass has finished constructing.
        /// </summary>
        public ElravoMvxCommand ActionSettingCommand => actionSettingCommand ??= new ElravoMvxCommand(ActionSettingCommandExecute, ActionSettingCommandCanExecute);
        protected abstract void ActionSettingCommandExecute();
        protected abstract bool ActionSettingCommandCanExecute();

        public ButtonRegistrationOutputActionPartsBaseViewModel(WorkflowActionType actionType, DeviceContext deviceContext, WorkflowMode mode)
        {
            ActionType = actionType;
            DeviceContext = deviceContext;
            Mode = mode;

            ActionImagePath = displayIconService.GetWorkflowActionIcon(actionType);
            ActionName = displayNameService.Get(actionType);
            SettingButtonName = displayNameService.GetWorkflowActionButtonName(actionType);
        }

        /// <summary>
        /// True only when the workflow has at least one input job and at least one filter or output
        /// job. For example, 1 input, 0 filter and 2 output is readable, while 0 input is never
        /// readable. A null workflow throws.
        /// </summary>
        public static bool IsReadableWorkflow(Common.Descriptor.Workflow.Workflow savedWorkflow)
        {
            return (savedWorkflow.InputJobsCount > 0) && ((savedWorkflow.FilterJobsCount > 0) || (savedWorkflow.OutputJobsCount > 0));
        }

        /// <summary>
        /// Each subclass does its load-time work here. The mode passed in is a separate argument
        /// and is not forced to match the Mode stored at construction.
        /// </summary>
        public abstract Task OnViewLoaded(WorkflowMode mode);

    }
}
