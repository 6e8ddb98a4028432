/*
 * Backs a dialog that assigns a scan workflow to each button of one device, editing a copy of the
 * device context's button registration settings rather than the settings themselves. Selecting a
 * button first writes the current editor state into that copy, then loads the chosen button's
 * workflow into a fresh WorkflowSettingViewModel. The NavigationDataStore singleton carries the
 * workflow being edited between this view model and the workflow editors, so the order of reads
 * and writes to it matters. DoCommand writes the copy back to the device context, starts a device
 * update and dismisses the dialog. Any other close goes through a confirmation hook that is
 * registered with ApplicationService and removed by ClosedCommand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ViewModels.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels
{
    public class ButtonRegistrationSettingDialogViewModel : MvxViewModel, IMessageDialogListener, IWorkflowFileActionSettingDialogListener, WorkflowSettingViewModel.IWorkflowSettingViewModelListener
    {
        IWorkflowSettingDialogService workflowSettingDialogService = Mvx.Resolve<IWorkflowSettingDialogService>();
        IWorkflowFileActionSettingDialogService workflowFileActionSettingDialogService = Mvx.Resolve<IWorkflowFileActionSettingDialogService>();
        IButtonRegistrationSettingDialogService buttonRegistrationSettingDialogService;
        NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();
        DeviceContext deviceContext;
        /// <summary>
        /// Working copy of the device's button settings. It is replaced with each updated result
        /// from the parameter service and is written to deviceContext only by DoCommandExecute.
        /// </summary>
        ButtonRegistrationSettingInfo copyButtonRegistarationSettingInfo;
        IButtonRegistrationSettingParameterService buttonRegistrationSettingParameterService;
        IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();
        IErrorMessageService errorMessageService = Mvx.Resolve<IErrorMessageService>();
        IMessageDialogService messageDialogService = Mvx.Resolve<IMessageDialogService>();
        /// <summary>
        /// When this is false, ClosingView blocks closing and asks for confirmation.
        /// DoCommandExecute or the Yes button of the cancel dialog sets it to true.
        /// </summary>
        bool agreeToClosingDialog = false;

        /// <summary>
        /// Passed as the page name when remote setup is opened for a USB-connected device.
        /// </summary>
        private const string remoteSetupDestinationPageName = "Scan Destination";

        public ButtonRegistrationSettingDialogViewModel(IButtonRegistrationSettingDialogService buttonRegistrationSettingDialogService, DeviceContext context)
        {
            this.buttonRegistrationSettingDialogService = buttonRegistrationSettingDialogService;
            buttonRegistrationSettingParameterService = Mvx.Resolve<IButtonRegistrationSettingParameterService>();
            deviceContext = context;

            var deviceInfo = new DeviceInfoDisplayObject(displayNameService);
            deviceInfo.DeviceInfo = deviceContext.DeviceInfoCapability;
            this.Title = string.Format(displayStringService.GetString("DEV_SCAN_KEY_SETTING_DIALOG_TITLE"), deviceInfo.ShortDeviceName);

            ProductSettingButtonTitle = displayStringService.GetString("SCN_DESTINATION_FUNCTION");

            // WorkflowMode is set to ButtonRegistration here, but LoadButtonRegistrationParam sets
            // it to Edit once a button's workflow is loaded.
            NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.ButtonRegistration;

            // The copy must exist before SelectedButton is assigned, because that setter loads the
            // button's workflow from the copy.
            copyButtonRegistarationSettingInfo = buttonRegistrationSettingParameterService.CopyButtonRegistrationSettingInfo(deviceContext.ButtonRegistrationSettingInfo);
            ButtonRegistrationDisplayInfoCollection = new ObservableCollection<ButtonRegistrationSettingDisplayObject>(this.GetDeviceButtonInfoList());

            // selectedButton is still null at this point, so the setter skips the unset
            // confirmation and the store step and only loads the first button. An empty list
            // yields null, and the load finds no entry and returns.
            SelectedButton = this.GetInitialButton(ButtonRegistrationDisplayInfoCollection);

            WorkflowSettingViewModel.ReloadOutputViewModelAction = ReloadOutputViewModel;

            // Registers ClosingView so that closing the application asks it first. ClosedCommand
            // removes it again.
            ApplicationService.Instance.AddCanCloseFunctionListWithThreadSafe(ClosingView);
        }

        /// <summary>
        /// The store step must run before the copy is assigned, so the edits made to the currently
        /// selected button are included. The device update runs on a background task that is not
        /// awaited, so the dialog is dismissed without waiting for it to finish.
        /// </summary>
        protected void DoCommandExecute()
        {
            StoreButtonRegistrationSetting();
            deviceContext.ButtonRegistrationSettingInfo = copyButtonRegistarationSettingInfo;

            Task.Run(async () =>
            {
                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext).ConfigureAwait(false);
            });
            // Set before Dismiss so ClosingView lets the close through without showing the cancel
            // dialog.
            agreeToClosingDialog = true;
            buttonRegistrationSettingDialogService.Dismiss();
        }

        /// <summary>
        /// Commits the editor state of the selected button into the working copy, and does nothing
        /// while no button is selected. The steps run in this order: the OK commands of the scan
        /// detail and file action dialogs push their pending values, the action setting container
        /// is copied into the store, and the workflow UI info is refreshed and stamped with the
        /// editor's Uuid. After navigation data is stored, the parameter service returns a new copy
        /// with this workflow under the button's number.
        /// </summary>
        private void StoreButtonRegistrationSetting()
        {
            if (null != SelectedButton)
            {
                WorkflowSettingViewModel.ScanDetailSettingDialogViewModel.OKCommand.Execute();
                WorkflowSettingViewModel.SaveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.OkCommand.Execute();
                var settings = WorkflowSettingViewModel.SaveShareSettingViewModel.workflowActionSettingContainer;
                navigationDataStore.WorkflowActionSettingContainer = settings;
                WorkflowSettingViewModel.ViewLoadedCommand.Execute();
                navigationDataStore.WorkflowInfo = WorkflowSettingViewModel.UpdateWorkflowUIInfo(navigationDataStore.WorkflowInfo);
                // Rebuilds the workflow through its builder only to set the Uuid to the editor's
                // value, keeping every other field.
                navigationDataStore.WorkflowInfo.Workflow = Workflow.CreateBuilder(navigationDataStore.WorkflowInfo.Workflow).SetUuid(WorkflowSettingViewModel.Uuid).BuildPartial();
                WorkflowSettingViewModel.StoreNavigationData();
                copyButtonRegistarationSettingInfo = buttonRegistrationSettingParameterService.UpdateButtonRegistrationSettingInfo(
                  SelectedButton.ButtonNumber, navigationDataStore.WorkflowInfo.Workflow, copyButtonRegistarationSettingInfo);
            }
        }

        public string Title { get; set; }
        public WorkflowSettingViewModel WorkflowSettingViewModel { get; private set; }
        public ObservableCollection<ButtonRegistrationSettingDisplayObject> ButtonRegistrationDisplayInfoCollection { get; private set; }
        /// <summary>
        /// Fetched from the display string service on each read and never cached.
        /// </summary>
        public string WorkflowGuidanceMessage
        {
            get
            {
                return displayStringService.GetString("BTNREG_GUIDE_MESSAGE");
            }
        }

        /// <summary>
        /// Always ButtonRegistration. It selects the texts of the cancel confirmation dialog.
        /// </summary>
        protected WorkflowMode Mode
        {
            get
            {
                return WorkflowMode.ButtonRegistration;
            }
        }

        private string productSettingButtonTitle;
        public string ProductSettingButtonTitle
        {
            get
            {
                return productSettingButtonTitle;
            }
            set
            {
                if (productSettingButtonTitle != value)
                {
                    productSettingButtonTitle = value;
                    RaisePropertyChanged(() => ProductSettingButtonTitle);
                }
            }
        }

        private bool canDoCommand;
        /// <summary>
        /// Unlike ProductSettingButtonTitle, this raises PropertyChanged on every set, even when
        /// the value is unchanged.
        /// </summary>
        public bool CanDoCommand
        {
            get
            {
                return canDoCommand;
            }
            set
            {
                canDoCommand = value;
                RaisePropertyChanged(() => CanDoCommand);
            }
        }

        /// <summary>
        /// Requires at least one output action view model and reads only the first one. It casts
        /// that view model to the parts type that matches the selected template's action type and
        /// returns its file save settings; any other action type gives null.
        /// </summary>
        private FileSaveSettingViewModel FileSaveSettingViewModel
        {
            get
            {
                WorkflowActionPartsBaseViewModel workflowActionPartsViewModel = WorkflowSettingViewModel.OutputActionViewModelCollection[0];
                switch (WorkflowSettingViewModel.SaveShareSettingViewModel.SelectedWorkflowActionTemplate.ActionType)
                {
                    case WorkflowActionType.SaveToSharePointOnline:
                        return (workflowActionPartsViewModel as SaveSharePointOnlineActionPartsViewModel).FileSaveSettingViewModel;
                    case WorkflowActionType.SaveToFTP:
                        return (workflowActionPartsViewModel as SaveFTPActionPartsViewModel).FileSaveSettingViewModel;
                    case WorkflowActionType.SendToEmail:
                        return (workflowActionPartsViewModel as SendToEmailActionPartsViewModel).FileSaveSettingViewModel;
                    case WorkflowActionType.SaveToSharePoint:
                        return (workflowActionPartsViewModel as SaveSharePointActionPartsViewModel).FileSaveSettingViewModel;
                    case WorkflowActionType.SaveCloud:
                        return (workflowActionPartsViewModel as SaveCloudActionPartsViewModel).FileSaveSettingViewModel;
                    case WorkflowActionType.SendEmail:
                        return (workflowActionPartsViewModel as SendEmailActionPartsViewModel).FileSaveSettingViewModel;
                    case WorkflowActionType.OpenApplication:
                        return (workflowActionPartsViewModel as OpenApplicationActionPartsViewModel).FileSaveSettingViewModel;
                    case WorkflowActionType.SaveLocal:
                        return (workflowActionPartsViewModel as SaveLocalActionPartsViewModel).FileSaveSettingViewModel;
                }
                return null;
            }
        }

        private ElravoMvxCommand productSettingCommand;
        /// <summary>
        /// Created lazily and kept. USB-connected devices open the remote setup tool at the scan
        /// destination page, or show the install error dialog if no remote setup file path is found
        /// for the model. Any other connection type opens the web page for push scan destinations.
        /// </summary>
        public ElravoMvxCommand ProductSettingCommand
        {
            get
            {
                return productSettingCommand ?? (productSettingCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Common, "TraceCommand");

                    if (deviceContext.DeviceInfoCapability.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        var openRemoteSetupService = Mvx.Resolve<IOpenRemoteSetupService>();
                        var remoteSetupFilePath = openRemoteSetupService.GetRemoteSetupFilePath(deviceContext.DeviceInfoCapability.ModelName);
                        if (remoteSetupFilePath != null)
                        {
                            openRemoteSetupService.OpenRemoteSetup(
                                remoteSetupFilePath, deviceContext.DeviceInfoCapability.ModelName, remoteSetupDestinationPageName);
                        }
                        else
                        {
                            Mvx.Resolve<IRemoteSetupInstallErrorDialogService>().Show(deviceContext);
                        }
                    }
                    else
                    {
                        // EWSページを開く
                        var openEWSService = Mvx.Resolve<IOpenEWSService>();
                        openEWSService.OpenPushScanDestinationPage(deviceContext.DeviceInfoCapability);
                    }
                }));
            }
        }

        private ElravoMvxCommand doCommand;
        public ElravoMvxCommand DoCommand
        {
            get
            {
                // Enabled only when the workflow can be saved and the file action dialog's OK
                // command can run. These are the same two checks that OnCommandCanExecuteChanged
                // mirrors into CanDoCommand.
                return doCommand ?? (doCommand = new ElravoMvxCommand(DoCommandExecute, () =>
                {
                    return WorkflowSettingViewModel.SaveWorkflowViewModel.CanSaveCommand &&
                            WorkflowSettingViewModel.SaveShareSettingViewModel.WorkflowFileActionSettingDialogViewModel.OkCommand.CanExecute();
                }));
            }
        }

        private ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                // Only dismisses the dialog. Unlike DoCommand, it does not set
                // agreeToClosingDialog, and it discards nothing from the working copy explicitly.
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(buttonRegistrationSettingDialogService.Dismiss));
            }
        }

        private ButtonRegistrationSettingDisplayObject selectedButton;
        public ButtonRegistrationSettingDisplayObject SelectedButton
        {
            get
            {
                return selectedButton;
            }
            // If the current button's workflow is incomplete, the new value is stored without a
            // change notification and the user is asked to discard or stay. Otherwise the current
            // edits are saved into the copy before the new button's workflow is loaded.
            set
            {
                if (ShouldShowUnsetConfirmation())
                {
                    var old = selectedButton;
                    // The field already holds the new button when the dialog opens, so Discard
                    // loads the new selection and Cancel has to restore the old one.
                    selectedButton = value;
                    // 未設定ボタンの確認ダイアログを表示する
                    ShowUnsetConfirmationDialog(old);
                }
                else
                {
                    StoreButtonRegistrationSetting();
                    selectedButton = value;
                    RaisePropertyChanged(() => SelectedButton);
                    // The scan parameters are cleared before loading so that values from the
                    // previous button are not carried into the next one.
                    navigationDataStore.DocumentScanParam = null;
                    navigationDataStore.PhotoScanparam = null;
                    LoadButtonRegistrationSetting();
                }
            }
        }

        /// <summary>
        /// Replaces the shared workflow info with one built from the given workflow and switches
        /// the store to Edit mode for this device. It then has the dialog service create a new
        /// WorkflowSettingViewModel that reports back to this instance. Afterwards every property
        /// is raised on the new editor, its save/share part and this view model, so bindings pick
        /// up the new instance.
        /// </summary>
        private void LoadButtonRegistrationParam(Workflow buttonRegistrationParam)
        {
            NavigationDataStore.GetInstance().WorkflowInfo = WorkflowUIInfo.CreateWorkflowUIInfo(buttonRegistrationParam);
            NavigationDataStore.GetInstance().WorkflowMode = WorkflowMode.Edit;
            NavigationDataStore.GetInstance().EditWorkflowDeviceInfoCapability = deviceContext.DeviceInfoCapability;
            this.workflowSettingDialogService.CreateWorkflowViewModel(deviceContext.DeviceInfoCapability.IsHighEndModel, ScanMode.ButtonRegistration, this);
            this.WorkflowSettingViewModel = this.workflowSettingDialogService.WorkflowSettingViewModel;
            WorkflowSettingViewModel.SaveShareSettingViewModel.RaiseAllPropertiesChanged();
            WorkflowSettingViewModel.RaiseAllPropertiesChanged();
            this.RaiseAllPropertiesChanged();
        }

        private void LoadButtonRegistrationSetting()
        {
            // Looks up the selected button's workflow by button number in the working copy, not in
            // deviceContext, so unsaved edits to other buttons remain visible when switching back
            // to them.
            var selectedUiParam = copyButtonRegistarationSettingInfo.ButtonRegistrationSettingsList.FirstOrDefault(e => e.ButtonNumber == SelectedButton?.ButtonNumber)?.ButtonRegistrationParam;
            // If no entry matches, the failure is logged as critical on a background task and the
            // previously loaded editor stays in place.
            if (null == selectedUiParam)
            {
                Task.Run(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkFlow,
                               "Unexpected error Matching buttonRegistrationSetting is not exist",
                               LogOutput.TypeCritical,
                               null,
                               LogOutput.ObjectContainer(copyButtonRegistarationSettingInfo, SelectedButton.ButtonNumber)).Wait();
                });
                return;
            }

            LoadButtonRegistrationParam(selectedUiParam);
            WorkflowSettingViewModel.ViewLoadedCommand.Execute();
        }

        /// <summary>
        /// The Yes button only sets the flag and does not close anything itself. The next close
        /// attempt is the one that succeeds.
        /// </summary>
        private void ShowCancelDialog()
        {
            var dialogErrorInfo = errorMessageService.GetWorkflowConfirmDialogErrorInfo(Mode, displayStringService);

            MessageDialogButton yesButton = new MessageDialogButton { Title = dialogErrorInfo.YesButtonText, PressedAction = new Action(() =>
            {
                agreeToClosingDialog = true;
            }) };
            MessageDialogButton noButton = new MessageDialogButton { Title = dialogErrorInfo.NoButtonText };
            messageDialogService.Show(this, MessageDialogType.Yes_No, dialogErrorInfo.Title, dialogErrorInfo.Message, new List<MessageDialogButton> { yesButton, noButton });
        }

        /// <summary>
        /// On the first close attempt this shows the dialog and returns false. If the user then
        /// presses Yes, the next attempt returns true without showing the dialog.
        /// </summary>
        private bool ClosingView()
        {
            if (!agreeToClosingDialog)
            {
                ShowCancelDialog();
            }
            return agreeToClosingDialog;
        }

        private ElravoMvxCommand closedCommand;
        public ElravoMvxCommand ClosedCommand
        {
            get
            {
                return closedCommand ?? (closedCommand = new ElravoMvxCommand(() =>
                {
                    // Unregisters the close hook added in the constructor and clears the shared
                    // navigation data, so a later dialog starts without this session's workflow.
                    ApplicationService.Instance.CanCloseFunctionList.Remove(ClosingView);
                    navigationDataStore.ClearData();
                }));
            }
        }

        /// <summary>
        /// Asks for confirmation only when a button is already selected and its workflow's
        /// DoCommand cannot run. This condition is false during the initial selection because
        /// selectedButton is still null then.
        /// </summary>
        private bool ShouldShowUnsetConfirmation()
        {
            return null != SelectedButton && !WorkflowSettingViewModel.DoCommand.CanExecute();
        }

        /// <summary>
        /// isPressedYesBtn is captured by both callbacks. Discard loads the newly assigned button's
        /// workflow, and any other way of closing the dialog puts unsetButton back as the
        /// selection.
        /// </summary>
        private void ShowUnsetConfirmationDialog(ButtonRegistrationSettingDisplayObject unsetButton)
        {
            var isPressedYesBtn = false;

            // The title text is formatted with the number of the button being left. For button 3,
            // the {0} placeholder becomes 3.
            string title = string.Format(displayStringService.GetString("BTNREG_NOTSETTING_COMPLETE_ERROR_TITLE"), unsetButton.ButtonNumber);
            string message = displayStringService.GetString("BTNREG_NOTSETTING_ERROR_MESSAGE");

            MessageDialogButton yesButton = new MessageDialogButton
            {
                Title = displayStringService.GetString("APP_DISCARD_FUNCTION"),
                PressedAction = new Action(() =>
                {
                    isPressedYesBtn = true;
                    LoadButtonRegistrationSetting();
                })
            };
            MessageDialogButton noButton = new MessageDialogButton { Title = displayStringService.GetString("APP_CANCEL_FUNCTION") };

            messageDialogService.Show(this, MessageDialogType.Yes_No, title, message, new List<MessageDialogButton> { yesButton, noButton }, dialogClosedAciton:
                new Action(() =>
                {
                    if (!isPressedYesBtn)
                    {
                        // The revert runs as a later main-thread dispatch instead of inside the
                        // close callback. It raises PropertyChanged so the view moves its
                        // selection back to the old button.
                        Task.Run(() =>
                        {
                            this.InvokeOnMainThread(() =>
                            {
                                selectedButton = unsetButton;
                                RaisePropertyChanged(() => SelectedButton);
                            });
                        });
                    }
                }));
        }

        /// <summary>
        /// Runs the pressed button's action first and then dismisses the dialog. Buttons without a
        /// PressedAction, such as the No and Cancel buttons, only dismiss it.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            button.PressedAction?.Invoke();
            dialogService.Dismiss();
        }

        private ButtonRegistrationSettingDisplayObject GetInitialButton(ObservableCollection<ButtonRegistrationSettingDisplayObject> collection)
        {
            return collection.FirstOrDefault();
        }

        /// <summary>
        /// Builds one entry per button in deviceContext's settings, in list order. The display name
        /// is the localized button name, a space and the number; button 2 becomes "&lt;name&gt; 2".
        /// </summary>
        private List<ButtonRegistrationSettingDisplayObject> GetDeviceButtonInfoList()
        {
            var buttonList = new List<ButtonRegistrationSettingDisplayObject>();
            foreach (var button in deviceContext.ButtonRegistrationSettingInfo.ButtonRegistrationSettingsList)
            {
                buttonList.Add(new ButtonRegistrationSettingDisplayObject() { ButtonNumber = button.ButtonNumber, DisplayName = displayStringService.GetString("APP_BUTTON_NAME") + " " + button.ButtonNumber });
            }
            return buttonList;
        }

        /// <summary>
        /// Outputアクションファイルが変更したらUIを変更する処理
        /// </summary>
        private void ReloadOutputViewModel()
        {
            try
            {
                // Only the first output action type is used to pick the redirected workflow.
                var selectedActionType = navigationDataStore.WorkflowOutputActionTypes.FirstOrDefault();
                if (null != SelectedButton)
                {
                    // The current editor state is stored first, so the redirected workflow is
                    // built from the latest edits.
                    WorkflowSettingViewModel.StoreNavigationData();
                }
                var defaultWorkflow = buttonRegistrationSettingParameterService.GetRedirectedButtonRegistrationParam(
                    selectedActionType, navigationDataStore.WorkflowInfo.Workflow);

                NavigationDataStore.GetInstance().WorkflowInfo = WorkflowUIInfo.CreateWorkflowUIInfo(defaultWorkflow);

                WorkflowSettingViewModel.OutputActionViewModelCollection.Clear();
                // IsReloadOutput is true only while LoadWorkflow refills the cleared output action
                // collection, and it is reset to false after ViewLoadedCommand runs.
                WorkflowSettingViewModel.IsReloadOutput = true;
                WorkflowSettingViewModel.LoadWorkflow(defaultWorkflow);

                // Makes presets selectable only when they have not been set yet and the device
                // offers more than one default color tone. A count of 2 gives Selectable, while a
                // count of 1 leaves NotSetted unchanged.
                if (navigationDataStore.PresetSettingType == PresetSettingType.NotSetted &&
                    deviceContext.ScanCapability.ColorToneDefaultCount > 1)
                {
                    navigationDataStore.PresetSettingType = PresetSettingType.Selectable;
                }

                this.DoCommand.RaiseCanExecuteChanged();
                WorkflowSettingViewModel.ViewLoadedCommand.Execute();
                WorkflowSettingViewModel.IsReloadOutput = false;
            }
            catch (Exception e)
            {
                // Any exception during the reload is logged as critical on a background task and
                // is not rethrown, so the editor may be left partly reloaded.
                Task.Run(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.WorkFlow,
                                                       "Unexpected exception WorkflowActionType is not found",
                                                       LogOutput.TypeCritical,
                                                       null,
                                                       LogOutput.ObjectContainer(e)).Wait();
                });
            }
        }

        /// <summary>
        /// Hands the finished container to the file save settings of the first output action. It
        /// then recomputes CanDoCommand and closes the file action dialog.
        /// </summary>
        public void SettingFinished(IWorkflowFileActionSettingDialogService service, FileActionSettingContainer settingContainer)
        {
            this.FileSaveSettingViewModel.FileActionSettingContainer = settingContainer;
            this.CanDoCommand = (this.WorkflowSettingViewModel?.SaveWorkflowViewModel?.CanSaveCommand ?? true) && (this.WorkflowSettingViewModel?.SaveShareSettingViewModel?.WorkflowFileActionSettingDialogViewModel?.OkCommand?.CanExecute() ?? true);
            service.Dismiss();
        }

        public void OnCommandCanExecuteChanged()
        {
            // Each missing part counts as true. With no WorkflowSettingViewModel, both checks fall
            // back to true and CanDoCommand becomes true.
            this.CanDoCommand = (this.WorkflowSettingViewModel?.SaveWorkflowViewModel?.CanSaveCommand ?? true) && (this.WorkflowSettingViewModel?.SaveShareSettingViewModel?.WorkflowFileActionSettingDialogViewModel?.OkCommand?.CanExecute() ?? true);
        }
    }
}
