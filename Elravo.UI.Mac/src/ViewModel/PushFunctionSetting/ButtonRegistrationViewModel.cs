/*
 * Runs the dialog that lists a device's registration buttons and saves their workflows. The
 * constructor creates one category display object per button the device reports, numbered from 1,
 * and selects the first. ButtonRegistrationSettingViewModels holds one editor per button: OK is
 * enabled only while every editor passes IsValidSettings, and on OK each loaded editor saves its
 * workflow before the dialog closes. Cancel asks for confirmation through a message dialog that
 * calls back into MessageDialogButtonSelected on this instance. The remote setup command opens a
 * device web page, starts an installed remote setup application, or shows an install wizard,
 * depending on the connection and on whether the application file exists.
 */
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Resources.PCL.OEM.Strings;
using System.Collections.ObjectModel;
using System.Linq;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using System.Collections.Generic;
using System;
using WorkflowCommand.Message;
using MvvmCross;
using MvvmCross.ViewModels;
using System.IO;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.UI.Mac.Services.PushFunctionSetting;

namespace Elravo.UI.Mac.ViewModel.PushFunctionSetting
{
    public class ButtonRegistrationViewModel : MvxViewModel, IMessageDialogListener
    {
        private readonly IButtonRegistrationViewDialogService service;
        private readonly IPushFunctionSettingWizardService wizardService;
        private readonly DeviceContext context;
        private NavigatedParam navigatedParam;
        /// <summary>
        /// Folder of the external remote setup application; combined with RemoteSetupAppName in
        /// OpenRemoteSetup to form the executable path checked with File.Exists.
        /// </summary>
        private static readonly string RemoteSetupPath = "/Library/Printers/Brother/Utilities/ADS1300_ADS1350W_ADS1800W";
        private static readonly string RemoteSetupAppName = "Brother Remote Setup.app/Contents/MacOS/Brother Remote Setup";
        public ObservableCollection<ButtonRegistrationCategoryDisplayObject> ButtonRegistrationCategoryDisplayObjectCollection
        {
            get; private set;
        }
        public WorkflowMode WorkflowMode { get; private set; }
        public DeviceContext Context
        {
            get { return context; }
        }
        public ButtonRegistrationCategoryDisplayObject SelectedButtonRegistrationCategoryItem
        {
            get { return selectedButtonRegistrationCategoryItem; }
            set
            {
                selectedButtonRegistrationCategoryItem = value;
                RaisePropertyChanged(() => SelectedButtonRegistrationCategoryItem);
            }
        }
        /// <summary>
        /// Initial value is replaced in the constructor by the first generated category, or null if
        /// the device reports no buttons.
        /// </summary>
        private ButtonRegistrationCategoryDisplayObject selectedButtonRegistrationCategoryItem = new ButtonRegistrationCategoryDisplayObject(1);
        /// <summary>
        /// Starts empty; OK validity and saving cover only the editors added to this list, and an
        /// empty list leaves OK enabled.
        /// </summary>
        public List<ButtonRegistrationSettingViewModel> ButtonRegistrationSettingViewModels{ get; private set; } = new List<ButtonRegistrationSettingViewModel>();

        private ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(async () =>
                {
                    // ConfirmExit returns true only when the discard button was pressed; otherwise
                    // the dialog stays open.
                    if (!ConfirmExit())
                    {
                        return;
                    }

                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace);
                    Dismiss();
                }));
            }
        }

        private ElravoMvxCommand remoteSetupCommand;
        public ElravoMvxCommand RemoteSetupCommand
        {
            get
            {
                return remoteSetupCommand ?? (remoteSetupCommand = new ElravoMvxCommand(() =>
                {
                    OpenRemoteSetup();
                }));
            }
        }

        private ElravoMvxCommand okCommand;
        public ElravoMvxCommand OKCommand
        {
            get
            {
                return okCommand ?? (okCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace);
                    // Editors whose action part has not finished loading are skipped, so only
                    // loaded settings are saved before the dialog closes.
                    ButtonRegistrationSettingViewModels.ToList().ForEach(x =>
                    {
                        if (x.IsLoaded())
                        {
                            x.SaveWorkflow();
                        }
                    });
                    Dismiss();
                }, CanExecuteOKCommand));
            }
        }

        public WorkflowManagementViewModel WorkflowManagementViewModel { get; private set; }

        #region コンストラクタ
        /// <summary>
        /// ワークフロ登録ダイアログViewModelのコンストラクタ
        /// </summary>
        /// <param name="service">ワークフロ登録ダイアログサービス</param>
        public ButtonRegistrationViewModel(IButtonRegistrationViewDialogService service, IPushFunctionSettingWizardService wizardService, DeviceContext context)
        {
            this.service = service;
            this.wizardService = wizardService;
            this.context = context;

            // The collection has to be filled before the selection is set, because the selection
            // is taken from it.
            ButtonRegistrationCategoryDisplayObjectCollection = new ObservableCollection<ButtonRegistrationCategoryDisplayObject>(GetButtonRegistrationCategoryDisplayObjectCollection());
            SelectedButtonRegistrationCategoryItem = ButtonRegistrationCategoryDisplayObjectCollection.FirstOrDefault();
        }
        #endregion

        private IEnumerable< ButtonRegistrationCategoryDisplayObject>  GetButtonRegistrationCategoryDisplayObjectCollection()
        {
            // Range(1, n) yields the numbers 1 to n, for example 3 buttons give categories 1, 2
            // and 3; a count of 0 gives an empty list.
            return Enumerable.Range(1, this.context.DeviceInfoCapability.NumberOfButtonsForButtonRegistration).Select(x => new ButtonRegistrationCategoryDisplayObject(x));
        }

        public void OpenRemoteSetup()
        {
            // With no connection interface, the device's scan destination page is opened through
            // IOpenEWSService and no local application is started.
            if (context.DeviceInfoCapability.ConnectionInfo.Interface == ConnectionType.none)
            {
                Mvx.IoCProvider.Resolve<IOpenEWSService>().OpenPushScanDestinationPage(context.DeviceInfoCapability);
                return;
            }

            string remoteSetupPath = Path.Combine(RemoteSetupPath, RemoteSetupAppName);
            
            if(File.Exists(remoteSetupPath))
            {
                var screen = "Scan Destination";
                // Passes the model name, or an empty string when it is null, and the screen to
                // open as separate arguments.
                this.StartProcess(remoteSetupPath, "-ModelName", this.context.DeviceInfoCapability.ModelName ?? string.Empty, "-Screen", screen);
            }
            else
            {
                ((PushFunctionSettingWizardService)wizardService).Show(context, Resources.PCL.OEM.Strings.Resources.APP_APPLICATION_NAME, new RemoteSetupInstallViewModel((PushFunctionSettingWizardService)wizardService, context));
            }
        }

        private void StartProcess(string fileName, params string[] arguments)
        {
            // Starts the file directly without a shell or window; UseShellExecute must be false
            // for standard output redirection.
            var startInfo = new ProcessStartInfo
            {
                FileName = fileName,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true,
            };
            foreach (var argument in arguments)
            {
                // ArgumentList passes each argument as its own item, so "Scan Destination" reaches
                // the process as one argument without manual quoting.
                startInfo.ArgumentList.Add(argument);
            }

            var process = new Process()
            {
                StartInfo = startInfo
            };
            process.Start();
        }

        /// <summary>
        /// ダイアログを閉じます。
        /// </summary>
        public void Dismiss()
        {
            service.Dismiss();
        }

        public void ListenPartViewModelChanged()
        {
            // Each call adds one handler per editor present at that moment, so it has to run after
            // the editors are in the list.
            ButtonRegistrationSettingViewModels.ToList().ForEach(x => x.PartViewModelSettingChanged += () => OKCommand.RaiseCanExecuteChanged());
        }
        public bool CanExecuteOKCommand()
        {
            // All over an empty sequence is true; a single invalid editor disables OK.
            return ButtonRegistrationSettingViewModels.Select(x => IsValidSettings(x)).All(x => x);
        }
        public bool ConfirmExit()
        {
            // Set only by the discard button's PressedAction, so the result is true only if that
            // action ran before Show returned.
            var isOK = false;

            var buttons = new List<MessageDialogButton>
            {
                    new MessageDialogButton
                    {
                        Title = Resources.PCL.OEM.Strings.Resources.APP_DISCARD_FUNCTION,
                        PressedAction = () =>
                        {
                            isOK = true;
                        }
                    },
                    new MessageDialogButton
                    {
                        Title = Resources.PCL.OEM.Strings.Resources.APP_CANCEL_FUNCTION,
                    }
                };

            // This instance is passed as the listener, so the chosen button comes back through
            // MessageDialogButtonSelected, which invokes its PressedAction.
            Mvx.IoCProvider.Resolve<IMessageDialogService>().Show(
                            this, MessageDialogType.Error,
                            Resources.PCL.OEM.Strings.Resources.BTNREG_NOTSETTING_SAVED_ERROR_TITLE,
                            Resources.PCL.OEM.Strings.Resources.BTNREG_NOTSETTING_ERROR_MESSAGE,
                            buttons);

            return isOK;
        }
        public bool IsValidSettings(ButtonRegistrationSettingViewModel currentButtonReg)
        {
            switch (currentButtonReg.CurrentActionType)
            {
                case WorkflowActionType.SaveLocal:
                    // A loaded SaveLocal part is valid only with a non-empty destination directory
                    // path, and a missing file save view model makes it invalid.
                    if (currentButtonReg.SaveLocalActionPartsViewModel.LoadedCompleted)
                    {
                        if (currentButtonReg.SaveLocalActionPartsViewModel.FileSaveSettingViewModel != null)
                        {
                            return !string.IsNullOrEmpty(currentButtonReg.SaveLocalActionPartsViewModel.FileSaveSettingViewModel?.DestinationDirectory?.Path);
                        }

                        return false;
                    }
                    // A part that has not finished loading is treated as valid, so it does not
                    // block OK; OKCommand skips saving it anyway.
                    return true;
                case WorkflowActionType.OpenApplication:
                    if (!currentButtonReg.OpenApplicationActionPartsViewModel.LoadedCompleted)
                    {
                        return true;
                    }
                    // For the remaining action types, a loaded part only needs a file save view
                    // model to be present.
                    return currentButtonReg.OpenApplicationActionPartsViewModel.FileSaveSettingViewModel != null;
                case WorkflowActionType.SendEmail:
                    if (!currentButtonReg.SendEmailActionPartsViewModel.LoadedCompleted)
                    {
                        return true;
                    }
                    return currentButtonReg.SendEmailActionPartsViewModel.FileSaveSettingViewModel != null;
                case WorkflowActionType.SaveCloud:
                    if (!currentButtonReg.SaveCloudActionPartsViewModel.LoadedCompleted)
                    {
                        return true;
                    }
                    return currentButtonReg.SaveCloudActionPartsViewModel.FileSaveSettingViewModel != null;
                default:
                    // Action types outside the four handled ones never block OK.
                    return true;
            }
        }

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // The dialog is closed first, then the pressed button's action runs, and for
            // ConfirmExit that sets its result flag.
            dialogService.Dismiss();

            button.PressedAction?.Invoke();
        }
    }
}
