/*
 * Drives a copy screen: it builds the current copy setting from the device's copy capability, the
 * defaults and the user's saved settings, keeps four part view models in step with that setting,
 * and revalidates it whenever a watched property changes. Initialize must run before the
 * view-loaded and start commands, because validation, resetting and starting all read
 * uiCurrentCopyCapability and uiCurrentCopySetting. Starting a copy saves the parameters, runs the
 * job on a background task and reacts to each device status callback by swapping dialogs.
 * CurrentDisplayedDialog, serioEventStatus, copyErrorCode and userCanceledByIPS are shared between
 * those callbacks and the dialog button handlers. Closing or navigating away saves the setting and
 * detaches every handler added here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Libraries.Common;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Copy Function ViewModel that has a device capability acquisition process.
    /// </summary>
    public class CopyCapabilitiesViewModel : MvvmCross.Core.ViewModels.MvxViewModel, IProgressDialogListener, IMessageDialogListener, ICopyContinueDialogListener
    {
        /// <summary>
        /// The validity of complex settings which are managemented by validator
        /// </summary>
        public AdvancedCopySettingValidity Validity { get; private set; }

        /// <summary>
        /// An information structure used for updating validation check.
        /// </summary>
        public class UpdateCopySettingViewModelMessage : MvxMessage
        {
            /// <summary>
            /// Only forwards the sender to the MvxMessage base; the message carries no other data.
            /// </summary>
            public UpdateCopySettingViewModelMessage(object sender) : base(sender) { }
        }

        /// <summary>
        /// A collection of code for indicating dialog view types.
        /// </summary>
        public enum DisPlayDialogViewType : int
        {
            /// <summary>
            /// Value for indicating ProgressView.
            /// </summary>
            ProgressView = 0,

            /// <summary>
            /// Value for indicating ContinueView.
            /// </summary>
            ContinueView = 1,

            /// <summary>
            /// Value for indicating CancelProgressView.
            /// </summary>
            CancelProgressView = 2,

            /// <summary>
            /// Value for indicating ErrorView.
            /// </summary>
            ErrorView = 3,

            /// <summary>
            /// Value for indicating CanContinueErrorView.
            /// </summary>
            CanContinueErrorView = 4,

            /// <summary>
            /// Value for indicating ExceptionView.
            /// </summary>
            ExceptionView = 5,

            /// <summary>
            /// Value for indicating CancelByDeviceView.
            /// </summary>
            CancelByDeviceView = 6,

            /// <summary>
            /// No dialog displayed
            /// </summary>
            NoDialog = 7
        }

        /// <summary>
        /// Gets and sets the copy error code.
        /// </summary>
        public ElravoCoreErrorCode copyErrorCode { get; private set; } = ElravoCoreErrorCode.CopyNoError;

        /// <summary>
        /// Gets and sets the device information.
        /// </summary>
        private DeviceInfoCapability deviceInfo;

        /// <summary>
        /// Gets and sets whether the user canceled the job.
        /// </summary>
        private bool userCanceledByIPS = false;

        /// <summary>
        /// Gets and sets the current displayed dialog.
        /// </summary>
        private DisPlayDialogViewType CurrentDisplayedDialog = DisPlayDialogViewType.NoDialog;

        /// <summary>
        /// Gets the circleprogressDialog service class.
        /// </summary>
        private ICircleIndicatorDialogService indicatorDialogService;

        /// <summary>
        /// Gets the progressDialog service class.
        /// </summary>
        private IProgressDialogService progressDialogService;

        /// <summary>
        /// Gets the copyContinueDialog service class.
        /// </summary>
        private ICopyContinueDialogService copyContinueDialogService;

        /// <summary>
        /// Gets the navigation service class.
        /// </summary>
        private INavigationService navigationService;
        /// <summary>
        /// Gets the error dialog Manager class.
        /// </summary>
        private ErrorDialogManager errorDialogManager;

        /// <summary>
        /// Gets the errorMessage service class.
        /// </summary>
        private IErrorMessageService errorMessageService;

        /// <summary>
        /// Gets the displayString service class.
        /// </summary>
        private IDisplayStringService displayStringService;

        /// <summary>
        /// Gets the copying service class.
        /// </summary>
        private CopyFunction _copyFunc;

        /// <summary>
        /// Gets the serioEvent.
        /// </summary>
        private SerioEvent serioEventStatus;

        /// <summary>
        /// Gets the messageDialog service class.
        /// </summary>
        private IMessageDialogService messageDialogService;

        /// <summary>
        /// the current copy setting of user
        /// </summary>
        public UICopySetting uiCurrentCopySetting;

        /// <summary>
        /// the current capability of copy function
        /// </summary>
        public UICopyCapability uiCurrentCopyCapability;

        /// <summary>
        /// Gets the defaultSetting service class.
        /// </summary>
        private IDefaultSettingService defaultSettingService;

        /// <summary>
        /// Gets the localizeService service class.
        /// </summary>
        private ILocalizeService localizeService;

        /// <summary>
        /// Gets the uiSettingManage service class.
        /// </summary>
        private UICopySettingManageService uiCopySettingManageService;

        /// <summary>
        /// Gets the user saved setting.
        /// </summary>
        private CopyParam userSavedSettings;

        /// <summary>
        /// Gets ExclustionTuple for validation check.
        /// </summary>
        private string TotalExclustionTuple = string.Empty;

        /// <summary>
        /// Gets defaultParam.
        /// </summary>
        private CopyParam defaultParam;

        /// <summary>
        /// Gets the navigation data store.
        /// </summary>
        private NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();

        /// <summary>
        /// The part view models which are updated together.
        /// </summary>
        private List<CopyCababilitiesViewModelBase> viewModelList;

        /// <summary>
        /// The view loaded command.
        /// </summary>
        private ElravoMvxCommand viewLoadedCommand;

        /// <summary>
        /// The set to default command.
        /// </summary>
        private ElravoMvxCommand setToDefaultCommand;

        /// <summary>
        /// The start copy command.
        /// </summary>
        private ElravoMvxCommand startCopyCommand;

        /// <summary>
        /// Whether the device information is being acquired.
        /// </summary>
        private bool gettingDeviceInformation;

        /// <summary>
        /// The operation id used for resetting the job.
        /// </summary>
        private int operationId;

        /// <summary>
        /// Gets the copy function execution panel view model.
        /// </summary>
        public CopyFunctionExecutionPanelViewModel CopyFunctionExecutionPanelViewModel { get; private set; }

        /// <summary>
        /// Gets and sets the copy parameters panel view model.
        /// </summary>
        public CopyParametersPanelViewModel CopyParametersPanelViewModel { get; set; }

        /// <summary>
        /// Gets the copy number setting part view model.
        /// </summary>
        public CopyNumberSettingPartViewModel CopyNumberSettingPartViewModel { get; private set; }

        /// <summary>
        /// Gets the copy color setting part view model.
        /// </summary>
        public CopyColorSettingPartViewModel CopyColorSettingPartViewModel { get; private set; }

        /// <summary>
        /// Gets the copy scale setting part view model.
        /// </summary>
        public CopyScaleSettingPartViewModel CopyScaleSettingPartViewModel { get; private set; }

        /// <summary>
        /// Gets the command executed when the view is loaded.
        /// </summary>
        public ElravoMvxCommand ViewLoadedCommand
        {
            // Creates the command on first read and then caches it, so every binding gets the same
            // instance.
            get
            {
                // The ?? assignment builds the command only while the field is null; the action
                // calls OnViewLoadedCommand.
                return this.viewLoadedCommand ?? (this.viewLoadedCommand = new ElravoMvxCommand(() => this.OnViewLoadedCommand()));
            }
        }

        /// <summary>
        /// Gets the command that restores the default settings.
        /// </summary>
        public ElravoMvxCommand SetToDefaultCommand
        {
            // The command is built once and cached in setToDefaultCommand.
            get
            {
                return this.setToDefaultCommand ?? (this.setToDefaultCommand = new ElravoMvxCommand(async () =>
                {
                    // The trace entry is awaited before the reset, so it is written ahead of any
                    // change to the settings.
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand");
                    // SetToDefault is synchronous and runs on the thread that executed the
                    // command.
                    this.SetToDefault();
                }));
            }
        }

        /// <summary>
        /// Gets the command that starts copying.
        /// </summary>
        public ElravoMvxCommand StartCopyCommand
        {
            // The same instance is handed to CopyFunctionExecutionPanelViewModel in the
            // constructor, so the panel's start button runs this action.
            get
            {
                return this.startCopyCommand ?? (this.startCopyCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand");
                    // Called without awaiting; this method validates, clamps the values and only
                    // then starts the job when no validation message is pending.
                    this.CopyAfterNavigationExecute();
                }));
            }
        }

        /// <summary>
        /// Gets and sets whether the device information is being acquired.
        /// </summary>
        public bool GettingDeviceInformation
        {
            // Becomes true at the start of OnViewLoadedCommand and false once the capability check
            // passes.
            get
            {
                return this.gettingDeviceInformation;
            }
            set
            {
                // Raising only on a real change means PartViewSetting_PropertyChanged, which
                // listens to this object after Initialize, flips the start button once per
                // transition.
                if (this.gettingDeviceInformation != value)
                {
                    this.gettingDeviceInformation = value;
                    // The raised name is "GettingDeviceInformation", the exact string
                    // PartViewSetting_PropertyChanged tests to enable or disable execution.
                    this.RaisePropertyChanged(() => this.GettingDeviceInformation);
                }
            }
        }

        /// <summary>
        /// Resolves every service from the Mvx container and creates the part view models; no
        /// capability or setting is loaded yet, as that waits for Initialize.
        /// </summary>
        public CopyCapabilitiesViewModel(DeviceInfoCapability deviceInfo)
        {
            // Kept for error messages, default settings, the support link and the job log entry.
            this.deviceInfo = deviceInfo;

            navigationService = Mvx.Resolve<INavigationService>();
            localizeService = Mvx.Resolve<ILocalizeService>();
            displayStringService = Mvx.Resolve<IDisplayStringService>();
            defaultSettingService = Mvx.Resolve<IDefaultSettingService>();
            copyContinueDialogService = Mvx.Resolve<ICopyContinueDialogService>();
            progressDialogService = Mvx.Resolve<IProgressDialogService>();
            messageDialogService = Mvx.Resolve<IMessageDialogService>();
            errorMessageService = Mvx.Resolve<IErrorMessageService>();
            indicatorDialogService = Mvx.Resolve<ICircleIndicatorDialogService>();
            errorDialogManager = new ErrorDialogManager();

            // The copy function of the device that is current at construction time; every later
            // Execute, Continue, Complete, Reset, Cancel and DeleteSession call goes through this
            // one object.
            _copyFunc = ApplicationService.Instance.DeviceManager.CurrentDevice.GetCopyFunction();

            // The panel receives StartCopyCommand and the localized start label, so its button
            // starts the copy flow of this view model.
            this.CopyFunctionExecutionPanelViewModel = new CopyFunctionExecutionPanelViewModel(this.StartCopyCommand, displayStringService.GetString("CPY_START_COPY_PROCESS_FUNCTION"), false);
            this.CopyParametersPanelViewModel = new CopyParametersPanelViewModel();
            this.CopyNumberSettingPartViewModel = new CopyNumberSettingPartViewModel();
            this.CopyColorSettingPartViewModel = new CopyColorSettingPartViewModel();
            this.CopyScaleSettingPartViewModel = new CopyScaleSettingPartViewModel();

            // The order of this list is the order in which UpdateExclustion and Reset reach the
            // parts; the execution panel is left out, so it takes no validity or reset calls.
            this.viewModelList = new List<CopyCababilitiesViewModelBase>()
            {
                this.CopyParametersPanelViewModel,
                this.CopyNumberSettingPartViewModel,
                this.CopyColorSettingPartViewModel,
                this.CopyScaleSettingPartViewModel

            };

            // Turns saved parameters, defaults and capability into the UICopySetting edited on
            // screen, and builds the default setting for SetToDefault.
            uiCopySettingManageService = new UICopySettingManageService();

            // Guarantees the shared ScanImageCollection exists, because StartCopy calls Clear on
            // it without a null check.
            InitializeCopyImageCollection();
        }

        /// <summary>
        /// setting save current copy setting process
        /// </summary>
        private void AddSaveCurrentCopySettingProcess()
        {
            // Closing and navigating back both run OnCloseView, so the current setting is saved on
            // either path.
            ApplicationService.Instance.OnCloseFunction += OnCloseView;
            ApplicationService.Instance.OnNavigateBackFunction += OnCloseView;
            // Forward navigation is routed through OnNavigateView, which ignores the target page
            // and calls OnCloseView.
            ApplicationService.Instance.OnNavigateFunction += OnNavigateView;

        }

        /// <summary>
        /// remove save current copy setting process
        /// </summary>
        private void RemoveSaveCurrentCopySettingProcess()
        {
            // Removes the three subscriptions added in AddSaveCurrentCopySettingProcess;
            // OnCloseView calls this after saving.
            ApplicationService.Instance.OnCloseFunction -= OnCloseView;
            ApplicationService.Instance.OnNavigateBackFunction -= OnCloseView;
            ApplicationService.Instance.OnNavigateFunction -= OnNavigateView;
        }

        /// <summary>
        /// NAvigation event process
        /// </summary>
        private void OnNavigateView(Pages nextPage)
        {
            // The target page is not used; leaving for any page saves and detaches exactly as
            // closing does.
            OnCloseView();
        }

        /// <summary>
        /// Close view event process
        /// </summary>
        private void OnCloseView()
        {
            // Wait blocks the caller until the device context has been updated; a null parameter
            // from GetCurrentCopyParam makes SaveCopyParam return at once, so nothing is stored.
            this.SaveCopyParam(this.GetCurrentCopyParam()).Wait();
            // Saving happens before the handlers are detached, while uiCurrentCopySetting still
            // reflects the screen.
            this.RemoveSaveCurrentCopySettingProcess();
            // Each line removes one of the five subscriptions made at the end of Initialize.
            this.PropertyChanged -= this.PartViewSetting_PropertyChanged;
            this.CopyNumberSettingPartViewModel.PropertyChanged -= this.PartViewSetting_PropertyChanged;
            this.CopyColorSettingPartViewModel.PropertyChanged -= this.PartViewSetting_PropertyChanged;
            this.CopyScaleSettingPartViewModel.PropertyChanged -= this.PartViewSetting_PropertyChanged;
            this.CopyParametersPanelViewModel.PropertyChanged -= this.PartViewSetting_PropertyChanged;
            // Also detaches the scale part view model's own ScaleSetting_PropertyChanged handler
            // from its PropertyChanged event.
            this.CopyScaleSettingPartViewModel.PropertyChanged -= this.CopyScaleSettingPartViewModel.ScaleSetting_PropertyChanged;
        }
        /// <summary>
        /// get ICopyParam from CopyParametersPanelViewModel.CurrentUICopySetting
        /// </summary>
        /// <returns>Current copy setting value of device</returns>
        public CopyParam GetCurrentCopyParam()
        {
            // Returns null both before Initialize has set uiCurrentCopySetting and whenever
            // HasNullPararm reports a missing value; SaveCopyParam treats null as nothing to save.
            if (this.uiCurrentCopySetting == null || this.uiCurrentCopySetting.HasNullPararm())
                return null;

            // The result is built from the screen setting, so it includes the number of copies the
            // user entered.
            return this.uiCurrentCopySetting.GetCopyParam();
        }

        /// <summary>
        /// Handles the view loaded event and checks the copy capability of the device.
        /// </summary>
        private void OnViewLoadedCommand()
        {
            // Registers the save-on-close handlers when the view appears.
            this.AddSaveCurrentCopySettingProcess();

            // Disables the start button through PartViewSetting_PropertyChanged while the
            // capability is checked.
            this.GettingDeviceInformation = true;

            // A missing capability shows an error and returns to the Top page;
            // GettingDeviceInformation stays true on this path, so the start button stays
            // disabled.
            if (ApplicationService.Instance.DeviceManager.CurrentDevice.CopyCapability == null)
            {
                this.ShowCapabilityError(ElravoCoreErrorCode.CopyCapabilityCreationFailed);
                // Navigation is requested right after the error is queued, because
                // ShowCapabilityError only posts the dialog to the main thread and returns.
                this.navigationService.MoveTo(Pages.Top);
                return;
            }

            // Reached only when a capability exists, which re-enables the start button.
            this.GettingDeviceInformation = false;
        }

        /// <summary>
        /// Initialize CopyImage collection
        /// </summary>
        private void InitializeCopyImageCollection()
        {
            // Leaves an existing collection as it is; only a null one is replaced with an empty
            // list.
            if (this.navigationDataStore.ScanImageCollection == null)
            {
                this.navigationDataStore.ScanImageCollection = new List<ScanImage>();
            }
        }

        /// <summary>
        /// Handling invoker -> dialog display.
        /// Get the copy function capability value of the device and display the screen.
        /// </summary>
        /// <param name="deviceInfo">Device information.</param>
        /// <param name="userSavedSettings">User's past stored settings.</param>
        public void Initialize(DeviceInfoCapability deviceInfo, CopyParam userSavedSettings)
        {
            // Subscribes to close and navigation events so the setting edited below is saved when
            // the screen is left.
            this.AddSaveCurrentCopySettingProcess();

            // Read from the current device and used both for the UI capability and for computing
            // the defaults.
            CopyCapability copyCapability = ApplicationService.Instance.DeviceManager.CurrentDevice.CopyCapability;

            // Supplies the allowed ranges used in CopyAfterNavigationExecute and the
            // ValidationGroupList used in UpdateExclustionInformation.
            this.uiCurrentCopyCapability = UICopyCapability.CreateUICopyCapability(copyCapability);

            // The defaults are kept in defaultParam so SetToDefault can rebuild the setting later
            // without recomputing them.
            this.defaultParam = defaultSettingService.GetDefaultCopySettings(this.deviceInfo, copyCapability, localizeService);

            this.userSavedSettings = userSavedSettings;

            // All four parts are then given this same object, so edits made in any part are seen
            // by validation and by GetCurrentCopyParam.
            this.uiCurrentCopySetting = uiCopySettingManageService.GetUICopySetting(this.userSavedSettings, this.defaultParam, this.uiCurrentCopyCapability);

            //load copy setting and display on screen
            this.CopyParametersPanelViewModel.Initialize(this.uiCurrentCopyCapability, this.uiCurrentCopySetting, this.defaultParam);
            // The number and scale parts also get the capability; the color part only gets the
            // setting.
            this.CopyNumberSettingPartViewModel.Initialize(this.uiCurrentCopyCapability, this.uiCurrentCopySetting);
            this.CopyColorSettingPartViewModel.Initialize(this.uiCurrentCopySetting);
            this.CopyScaleSettingPartViewModel.Initialize(this.uiCurrentCopyCapability, this.uiCurrentCopySetting);

            //Register events.
            PropertyChanged += PartViewSetting_PropertyChanged;
            // Handlers are attached after the part initializations, so they only see changes
            // raised from here on; the first validation call follows right after the last
            // registration.
            CopyNumberSettingPartViewModel.PropertyChanged += PartViewSetting_PropertyChanged;
            CopyColorSettingPartViewModel.PropertyChanged += PartViewSetting_PropertyChanged;
            CopyScaleSettingPartViewModel.PropertyChanged += PartViewSetting_PropertyChanged;
            // Together with this object's own PropertyChanged, five sources now feed
            // PartViewSetting_PropertyChanged, and OnCloseView removes each of them.
            CopyParametersPanelViewModel.PropertyChanged += PartViewSetting_PropertyChanged;

            // update WARNING LOT message
            UpdateExclustionInformation();
        }

        /// <summary>
        /// update Validation Parameter and UI.
        /// </summary>
        private void PartViewSetting_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //propatation of Color/B&W radio button value
            if (e.PropertyName == "ColorModeChecked")
            {
                // Copies the radio-button value into the shared setting and refreshes the
                // parameters panel; because "ColorModeChecked" is also in the validation list
                // below, this change is revalidated in the same call, after the setting has been
                // updated.
                this.uiCurrentCopySetting.ColorMode = this.CopyColorSettingPartViewModel.ColorModeChecked;
                this.CopyParametersPanelViewModel.RaisePropertyChanged(() => this.CopyParametersPanelViewModel.RemoveModeState);
                this.CopyParametersPanelViewModel.UpdateSettingDisplayObjectCollection();
            }

            // Updated the CopyFunctionExecutionPanel IsFunctionEnabled properties alidity based on the device capabilities acquisition status.
            if (e.PropertyName == "GettingDeviceInformation")
            {
                // The button is enabled exactly when no capability check is running; a change of
                // "Copy", "CurrentEnlargeReduce", "SelectedPaperSizeScale", "CustomScale" or
                // "SettingParameterSelectedCommand" instead goes on to revalidation.
                this.CopyFunctionExecutionPanelViewModel.ExecutionIsEnabled = !this.GettingDeviceInformation;
            }

            //updating the validatino check if Reduce and Enlarge Radio Button is changed
            if (e.PropertyName == "Copy" ||
                e.PropertyName == "ColorModeChecked" ||
                e.PropertyName == "CurrentEnlargeReduce" ||
                e.PropertyName == "SelectedPaperSizeScale" ||
                e.PropertyName == "CustomScale" ||
                e.PropertyName == "SettingParameterSelectedCommand")
            {
                //updating the validatino check Warning Message and Error State
                this.UpdateExclustionInformation();
            }
        }

        /// <summary>
        /// update validation check and information.
        /// </summary>
        private void UpdateExclustionInformation()
        {
            // Recomputes validity from the capability's validation groups and the current setting;
            // TotalExclustionTuple becomes the combined message, and an empty string means no
            // conflict was found.
            this.Validity = new AdvancedCopySettingValidator().CheckValidity(this.uiCurrentCopyCapability.ValidationGroupList, this.uiCurrentCopySetting);
            // CopyAfterNavigationExecute tests the length of this string to decide whether copying
            // is blocked.
            this.TotalExclustionTuple = this.Validity.TotalMessage.ToString();

            // Each part gets the same validity object and updates its own warning or error state
            // from it.
            foreach (CopyCababilitiesViewModelBase viewModel in this.viewModelList)
            {
                viewModel.UpdateExclustion(this.Validity);
            }
        }

        /// <summary>
        /// Restore the default settings.
        /// </summary>
        public void SetToDefault()
        {
            //create default settings, cannot get current CopyParam in this project
            this.uiCurrentCopySetting = this.uiCopySettingManageService.GetDefaultUICopySetting(this.defaultParam, this.uiCurrentCopyCapability);

            // uiCurrentCopySetting now refers to a new object, so each part is reset onto it;
            // otherwise the parts would keep editing the old setting while validation and saving
            // read the new one.
            foreach (CopyCababilitiesViewModelBase viewModel in this.viewModelList)
            {
                viewModel.Reset(this.uiCurrentCopySetting);
            }

            // Revalidates against the default setting so warnings shown for the old values are
            // cleared or replaced.
            this.UpdateExclustionInformation();
        }

        /// <summary>
        /// Start Copy process after navigation
        /// </summary>
        private void CopyAfterNavigationExecute()
        {

            // A non-empty validation message shows a warning and blocks the start, but the range
            // clamps below still run either way.
            bool hasSettingMismatch = false;
            if (this.TotalExclustionTuple.Length != 0)
            {
                hasSettingMismatch = true;

                // The OK button does nothing itself; MessageDialogButtonSelected dismisses the
                // dialog before running this empty action.
                List<MessageDialogButton> buttons = new List<MessageDialogButton>() {
                new MessageDialogButton()
                { Title = displayStringService.GetString("APP_OK_FUNCTION"), PressedAction = () => { } }
                };

                // This view model is passed as the dialog's listener, so button presses come back
                // through MessageDialogButtonSelected.
                messageDialogService.Show(this, MessageDialogType.Warning, this.displayStringService.GetString("SCN_SETTING_VALIDATION_TITLE"), this.TotalExclustionTuple.ToString(), buttons);
            }

            // Raises the copy count to the capability minimum; there is no upper clamp. With a
            // minimum of 1, a count of 0 becomes 1.
            if (this.CopyNumberSettingPartViewModel.Copy < this.uiCurrentCopyCapability.NumCopiesList.Items.Min)
                this.CopyNumberSettingPartViewModel.Copy = this.uiCurrentCopyCapability.NumCopiesList.Items.Min;

            // Clamps the custom scale into the capability range: with a range of 25 to 400, 10
            // becomes 25 here and 500 becomes 400 in the next check.
            if (this.CopyScaleSettingPartViewModel.CustomScale < this.uiCurrentCopyCapability.EnlargeReduce.RatioCapability.Items.Min)
                this.CopyScaleSettingPartViewModel.CustomScale = this.uiCurrentCopyCapability.EnlargeReduce.RatioCapability.Items.Min;

            if (this.CopyScaleSettingPartViewModel.CustomScale > this.uiCurrentCopyCapability.EnlargeReduce.RatioCapability.Items.Max)
                this.CopyScaleSettingPartViewModel.CustomScale = this.uiCurrentCopyCapability.EnlargeReduce.RatioCapability.Items.Max;

            // Only starts when no validation message was shown; the clamped values are kept either
            // way.
            if (!hasSettingMismatch)
            StartCopy();
        }

        /// <summary>
        /// Stores the parameters in the current device context, always with NumCopies set to 1; a
        /// null parameter returns without touching the context.
        /// </summary>
        private async Task SaveCopyParam(CopyParam copyParam)
        {
            if (copyParam == null)
                return;

            // Builds from a copy of the given parameters, so the caller's CopyParam is left as it
            // is.
            CopyParam.Builder newCopyParam = CopyParam.CreateBuilder(copyParam);
            // The stored context always carries one copy, while the parameters sent to Execute
            // keep the count entered on screen.
            newCopyParam.NumCopies = 1;

            DeviceContext deviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
            deviceContext.CopyParam = newCopyParam.Build();

            // ConfigureAwait(false) lets the rest run off the calling context; callers block with
            // Wait until the update completes.
            await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(deviceContext).ConfigureAwait(false);
        }

        /// <summary>
        /// Starts copying using the current settings.
        /// </summary>
        private void StartCopy()
        {
            // Clears the shared scan-image list before each job.
            this.navigationDataStore.ScanImageCollection.Clear();

            // Saves the settings first, then reads them again; the second read keeps the user's
            // copy count, whereas the saved copy has NumCopies set to 1.
            this.SaveCopyParam(this.GetCurrentCopyParam()).Wait();

            CopyParam copyParam = GetCurrentCopyParam();

            // Resets per-job state: the cancel flag, the dialog tracker, the last device status
            // and the error code, since every callback below reads them.
            this.userCanceledByIPS = false;
            this.CurrentDisplayedDialog = DisPlayDialogViewType.NoDialog;
            this.serioEventStatus = null;

            this.copyErrorCode = ElravoCoreErrorCode.CopyNoError;


            // The job runs on a pool thread, so the progress dialog at the end of this method is
            // requested without waiting for Execute; the status and exception callbacks then run
            // off the UI thread and reach dialogs through InvokeOnMainThread.
            Task.Run(async () =>
            {
                CopyResult copyResult = await
                    _copyFunc.Execute(copyParam
                    ,
                    async (status) =>
                    {
                        // Every status closes the processing indicator that ResetSelected may have
                        // shown.
                        InvokeOnMainThread(() => indicatorDialogService.Dismiss());

                        // The latest status is kept so ContinueSelected, CompleteSelected,
                        // ResetSelected and CheckSessionNeedToKeep can read its operation id and
                        // job status.
                        this.serioEventStatus = status;
                        // The error code is refreshed from the provider on every status, before
                        // any branch below uses it.
                        this.copyErrorCode = _copyFunc.provider.GetLastErrorInfo().ElravoCoreErrorCode;

                        if (status.JobStatusChangedEvent != null)
                        {
                            // The job status decides the dialog: Print shows progress, Stop shows
                            // an error, WaitForContinue asks to continue, Cancel shows the
                            // device-cancel dialog, Done either finishes a cancel or reports an
                            // error, and any other status reports an error.
                            switch (status.JobStatusChangedEvent.JobStatus)
                            {
                                case JobStatus.Print:
                                    // When progress or cancel progress is already up, the dialog
                                    // is left alone so it does not flicker or lose the canceling
                                    // text.
                                    if (this.CurrentDisplayedDialog.Equals(DisPlayDialogViewType.ProgressView) ||
                                        this.CurrentDisplayedDialog.Equals(DisPlayDialogViewType.CancelProgressView))
                                        break;
                                    this.DismissDialog(this.CurrentDisplayedDialog);
                                    this.ShowDialog(DisPlayDialogViewType.ProgressView);
                                    break;
                                case JobStatus.Stop:
                                    // A Stop carrying user options shows the error with reset and
                                    // cancel actions; without options it shows a plain error.
                                    if (this.CheckCanContinueErrorDialog(status))
                                        this.ShowCopyError(this.copyErrorCode, ResetSelected, ErrorDialogCancelSelected);
                                    else
                                        this.ShowCopyError(this.copyErrorCode);
                                    break;
                                // The continue dialog is shown with this object as its listener.
                                case JobStatus.WaitForContinue:
                                    this.DismissDialog(this.CurrentDisplayedDialog);
                                    this.ShowDialog(DisPlayDialogViewType.ContinueView);
                                    break;

                                case JobStatus.Cancel:
                                    // A cancel the user started is skipped because the cancel
                                    // progress dialog is already showing; otherwise the device
                                    // canceled the job and that is reported.
                                    if (this.userCanceledByIPS)
                                        break;
                                    this.DismissDialog(this.CurrentDisplayedDialog);
                                    this.ShowDialog(DisPlayDialogViewType.CancelByDeviceView);
                                    break;
                                case JobStatus.Done:
                                    // A Done arriving while canceling closes all dialogs and ends
                                    // the session; a Done during progress without user options
                                    // goes to ShowCopyError, which returns at once when the code
                                    // is CopyNoError or ScanCanceledByDevice.
                                    if (this.CurrentDisplayedDialog.Equals(DisPlayDialogViewType.CancelProgressView))
                                    {
                                        this.DismissDialog(DisPlayDialogViewType.NoDialog);
                                        await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                                    }
                                    else if (this.CurrentDisplayedDialog.Equals(DisPlayDialogViewType.ProgressView) && !this.CheckCanContinueErrorDialog(status))
                                    {
                                        this.ShowCopyError(this.copyErrorCode);
                                    }
                                    break;
                                default:
                                    // Any other job status is passed to the error path with the
                                    // code read above.
                                    this.ShowCopyError(this.copyErrorCode);
                                    break;
                            }
                        }

                        // The job-done event is handled by which dialog is showing, and
                        // userCanceledByIPS is cleared after every such event.
                        if (status.JobDoneEvent != null)
                        {
                            switch (this.CurrentDisplayedDialog)
                            {
                                case DisPlayDialogViewType.ProgressView:
                                    // CommandAlreadyComplete during progress counts as success:
                                    // the dialog closes, the session is deleted and a log entry is
                                    // written from the device info and the panel's setting.
                                    if (status.JobDoneEvent.SerioErrorInfo.Equals(SerioErrorInfo.CommandAlreadyComplete))
                                    {
                                        this.DismissDialog(DisPlayDialogViewType.ProgressView);
                                        await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                                        await LogOutput.LogWriteAsync(JalveVikUtil.CreateCopyDictionary(this.deviceInfo, this.CopyParametersPanelViewModel.CurrentUICopySetting)).ConfigureAwait(false);
                                    }
                                    else
                                    {
                                        // Refreshes the code; if the copy function, provider or
                                        // error info is null, CopyScanHardwareError is used
                                        // instead.
                                        this.copyErrorCode = this._copyFunc?.provider?.GetLastErrorInfo()?.ElravoCoreErrorCode ?? ElravoCoreErrorCode.CopyScanHardwareError;
                                        this.ShowCopyError(this.copyErrorCode);
                                    }
                                    break;
                                case DisPlayDialogViewType.CancelProgressView:
                                    this.DismissDialog(this.CurrentDisplayedDialog);
                                    await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                                    break;
                                case DisPlayDialogViewType.ErrorView:
                                    // In ErrorView a CommandDeleteSession result is skipped; any
                                    // other result closes all dialogs and deletes the session.
                                    if (status.JobDoneEvent.SerioErrorInfo.Equals(SerioErrorInfo.CommandDeleteSession))
                                        break;
                                    this.DismissDialog(DisPlayDialogViewType.NoDialog);
                                    await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                                    break;
                                case DisPlayDialogViewType.CanContinueErrorView:
                                    // The opposite test to ErrorView: here only a
                                    // CommandDeleteSession result closes the dialog and deletes
                                    // the session.
                                    if (!status.JobDoneEvent.SerioErrorInfo.Equals(SerioErrorInfo.CommandDeleteSession))
                                        break;
                                    this.DismissDialog(this.CurrentDisplayedDialog);
                                    await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                                    break;
                                case DisPlayDialogViewType.ExceptionView:
                                // These two dialogs delete the session from their own button and
                                // closed actions set up in ShowDialog, so nothing is done here.
                                case DisPlayDialogViewType.CancelByDeviceView:
                                    break;
                                default:
                                    // Covers ContinueView and NoDialog: all dialogs are closed and
                                    // the session is deleted.
                                    this.DismissDialog(DisPlayDialogViewType.NoDialog);
                                    await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                                    break;
                            }

                            // Cleared after each job-done event so a later device cancel is
                            // reported again.
                            this.userCanceledByIPS = false;
                        }

                        // A sub-command result of CommandAlreadyComplete, for example after a
                        // reset, puts the progress dialog back up.
                        if (status.SubCommandResultEvent != null && status.SubCommandResultEvent.SerioErrorInfo == SerioErrorInfo.CommandAlreadyComplete)
                        {
                            this.DismissDialog(this.CurrentDisplayedDialog);
                            this.ShowDialog(DisPlayDialogViewType.ProgressView);
                        }

                    }
                    ,
                    (exception) =>
                    {
                        // Closes the processing indicator whatever the exception was.
                        this.InvokeOnMainThread(() =>
                        {
                            indicatorDialogService.Dismiss();
                        });

                        // Only PrinterReadyIsFalse switches to the exception dialog; other
                        // exceptions just dismiss the indicator.
                        if (_copyFunc.provider.GetLastErrorInfo().ElravoCoreErrorCode == ElravoCoreErrorCode.PrinterReadyIsFalse)
                        {
                            this.DismissDialog(DisPlayDialogViewType.NoDialog);
                            this.ShowDialog(DisPlayDialogViewType.ExceptionView);
                        }
                    });

                // The final result overrides the error code left by the last status callback.
                this.copyErrorCode = copyResult.ElravoErrorInfo.ElravoCoreErrorCode;

                // An NG result with no error code is reported as CopyScanHardwareError;
                // ScanCanceledByDevice closes dialogs and deletes the session without an error
                // dialog; any other code is shown.
                if (copyResult.BaseFuncState == BaseFuncState.NG)
                {
                    if (this.copyErrorCode == ElravoCoreErrorCode.CopyNoError)
                    {
                        this.copyErrorCode = ElravoCoreErrorCode.CopyScanHardwareError;
                        this.ShowCopyError(this.copyErrorCode);
                    }
                    else if (this.copyErrorCode == ElravoCoreErrorCode.ScanCanceledByDevice)
                    {
                        // Closes all dialogs, since ShowCopyError would return early for this
                        // code.
                        this.DismissDialog(DisPlayDialogViewType.NoDialog);
                        // need to delete session because we don't have chance to do that
                        await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                    }
                    else
                    {
                        this.ShowCopyError(this.copyErrorCode);
                    }
                }

            });

            // Requested right after the task is queued, so progress usually appears before the
            // first status; ShowDialog posts the dialog to the main thread.
            this.ShowDialog(DisPlayDialogViewType.ProgressView);
        }

        /// <summary>
        /// Notify when error.
        /// </summary>
        private void ShowCopyError(ElravoCoreErrorCode errorCode)
        {
            // The early return tests the copyErrorCode field while the dialog text uses errorCode,
            // so callers set the field first, as ContinueSelected does with
            // CantFindSerioJobStatus.
            if (this.copyErrorCode == ElravoCoreErrorCode.CopyNoError ||
                this.copyErrorCode == ElravoCoreErrorCode.ScanCanceledByDevice)
            {
                return;
            }

            // Closes whatever is tracked and records ErrorView, so later job-done events take the
            // ErrorView branch.
            this.DismissDialog(this.CurrentDisplayedDialog);
            this.CurrentDisplayedDialog = DisPlayDialogViewType.ErrorView;

            // These two codes show a warning with a localized message and a support link instead
            // of the standard error dialog.
            if (this.copyErrorCode == ElravoCoreErrorCode.CopyErrorOnFBServer || this.copyErrorCode == ElravoCoreErrorCode.CopyRunningInVM)
            {
                string message = string.Empty;
                // Both messages are formatted with the application package name; only the message
                // key differs.
                if (this.copyErrorCode == ElravoCoreErrorCode.CopyErrorOnFBServer)
                    message = string.Format(this.displayStringService.GetString("HOU_RUNFUNCTION_NEED_ADDITIONAL_APP_MESSAGE"), this.displayStringService.GetString("APP_FULLPACKAGE_NAME"));
                else
                    message = string.Format(this.displayStringService.GetString("HOU_RUNFUNCTION_RESTART_PC_MESSAGE"), this.displayStringService.GetString("APP_FULLPACKAGE_NAME"));

                var title = this.displayStringService.GetString("CPY_CANNOT_COPY_TITLE");
                MessageDialogButton btnOk = new MessageDialogButton() { Title = this.displayStringService.GetString("APP_OK_FUNCTION"), PressedAction = () => { } };
                var buttons = new List<MessageDialogButton>() { btnOk };
                // The support link is derived from the device info and passed to the dialog.
                var url = SupportSiteURLService.GetURL(this.deviceInfo);
                // Queued to the pool and then posted to the main thread, so this method returns
                // before the dialog opens.
                Task.Run(() =>
                {
                    InvokeOnMainThread(() =>
                    {
                        this.messageDialogService.Show(this, MessageDialogType.Warning, title, message, buttons, true, url);
                    });
                });
            }
            else
            {
                Task.Run(() =>
                {
                    InvokeOnMainThread(() =>
                    {
                        // When the error dialog's callback runs and the session need not be kept,
                        // the job is canceled and the session deleted on a pool thread.
                        this.errorDialogManager.ShowError(this.errorMessageService.GetCopyErrorInfo(errorCode, this.deviceInfo), delegate
                        {
                            if (!this.CheckSessionNeedToKeep(this.serioEventStatus))
                            {
                                Task.Run(async () =>
                                {
                                    await this._copyFunc.CancelAsync().ConfigureAwait(false);
                                    await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                                });
                            }
                        });
                    });
                });
            }
        }

        /// <summary>
        /// Notify when error.
        /// </summary>
        private void ShowCopyError(ElravoCoreErrorCode errorCode, Action actionOk, Action ActionCancel)
        {
            // Same early-return rule as the single-argument overload, which tests the field and
            // not the parameter.
            if (this.copyErrorCode == ElravoCoreErrorCode.CopyNoError ||
                this.copyErrorCode == ElravoCoreErrorCode.ScanCanceledByDevice)
            {
                return;
            }

            this.DismissDialog(this.CurrentDisplayedDialog);
            // Recording CanContinueErrorView makes a later job-done event close this dialog only
            // on CommandDeleteSession.
            this.CurrentDisplayedDialog = DisPlayDialogViewType.CanContinueErrorView;

            Task.Run(() =>
            {
                InvokeOnMainThread(() =>
                {
                    // The caller's two actions are passed to the error dialog; from the Stop
                    // branch they are ResetSelected and ErrorDialogCancelSelected.
                    this.errorDialogManager.ShowCanContinueError(this.errorMessageService.GetCopyErrorInfo(errorCode, this.deviceInfo), actionOk, ActionCancel);
                });
            });
        }

        /// <summary>
        /// Notify the error if capability acquisition fails.
        /// </summary>
        private void ShowCapabilityError(ElravoCoreErrorCode errorCode)
        {
            // Shows nothing after the user has canceled.
            if (this.userCanceledByIPS)
                return;

            Task.Run(() =>
            {
                InvokeOnMainThread(() =>
                {
                    // The dialog is posted to the main thread, so OnViewLoadedCommand navigates
                    // away before it appears.
                    this.errorDialogManager.ShowError(this.errorMessageService.GetCopyErrorInfo(errorCode, this.deviceInfo));
                });
            });
        }

        #region User dialog button selection notifications

        /// <summary>
        /// Notifies (from the dialog or log function) that the user chose to cancel processing.
        /// </summary>
        public void CancelSelected()
        {
            // The flag is set before canceling so the Cancel status that follows does not open the
            // device-cancel dialog.
            try
            {
                this.userCanceledByIPS = true;
                // CancelAsync is not awaited; only an exception thrown before its first await
                // reaches the catch block, which logs the message.
                _copyFunc.CancelAsync();

                this.InvokeOnMainThread(() =>
                    {
                        // Switches the open progress dialog to canceling mode: the tracker becomes
                        // CancelProgressView, the cancel button is hidden and the canceling
                        // message is shown.
                        this.CurrentDisplayedDialog = DisPlayDialogViewType.CancelProgressView;
                        this.progressDialogService.SetCancelButtonVisibility(false);
                        this.progressDialogService.UpdateMessage(this.displayStringService.GetString("APP_CANCELING_MESSAGE"));
                    }
                );
            }
            catch (Exception e)
            {
                // The log write runs on a pool thread, so this handler returns without waiting for
                // it.
                Task.Run(async () =>
                     {
                         await LogOutput.GetInstance().WriteAsync(LogOutput.Event.CancelDialog, e.Message);
                     });
            }

        }
        /// <summary>
        /// Notifies (from the dialog or log function) that the user chose to next scan 2in1.
        /// </summary>
        public void NextScanTwoinoneSelected()
        { }

        /// <summary>
        /// Notifies (from the dialog or log function) that the user chose to Finish TWoinOne.
        /// </summary>
        public void FinishTwoinoneSelected()
        { }

        /// <summary>
        /// Notifies (from the dialog or log function) that the user chose to continue.
        /// </summary>
        public void ContinueSelected()
        {
            try
            {
                // Continue needs the operation id of the last job status; without one the job
                // cannot be addressed and an error is shown instead.
                if (this.serioEventStatus?.JobStatusChangedEvent != null)
                {
                    _copyFunc.Continue(this.serioEventStatus.JobStatusChangedEvent.OperationId);
                }
                else
                {
                    // Closes all dialogs and sets the field before ShowCopyError, because that
                    // method checks the field.
                    DismissDialog(DisPlayDialogViewType.NoDialog);
                    this.copyErrorCode = ElravoCoreErrorCode.CantFindSerioJobStatus;
                    ShowCopyError(ElravoCoreErrorCode.CantFindSerioJobStatus);
                    return;
                }
                // After the request, whatever dialog is tracked is replaced by progress.
                this.DismissDialog(this.CurrentDisplayedDialog);
                this.ShowDialog(DisPlayDialogViewType.ProgressView);
            }
            catch (Exception e)
            {
                Task.Run(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.CancelDialog, e.Message);
                });
            }

        }

        /// <summary>
        /// Notifies (from the dialog or log function) that the user chose to complete.
        /// </summary>
        public void CompleteSelected()
        {
            try
            {
                // Same flow as ContinueSelected, but asks the device to complete the job.
                if (this.serioEventStatus?.JobStatusChangedEvent != null)
                {
                    _copyFunc.Complete(this.serioEventStatus.JobStatusChangedEvent.OperationId);
                }
                else
                {
                    DismissDialog(DisPlayDialogViewType.NoDialog);
                    this.copyErrorCode = ElravoCoreErrorCode.CantFindSerioJobStatus;
                    ShowCopyError(ElravoCoreErrorCode.CantFindSerioJobStatus);
                    return;
                }
                this.DismissDialog(this.CurrentDisplayedDialog);
                this.ShowDialog(DisPlayDialogViewType.ProgressView);
            }
            catch (Exception e)
            {
                Task.Run(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.CancelDialog, e.Message);
                });
            }
        }

        /// <summary>
        /// Notifies (from the copy continue dialog) that the cancel button was selected.
        /// </summary>
        public void CopyContinueDialogCancelSelected()
        {
            try
            {
                // Marks the cancel as the user's and shows the cancel progress dialog in place of
                // the continue dialog; CancelAsync is not awaited.
                this.userCanceledByIPS = true;
                _copyFunc.CancelAsync();

                this.DismissDialog(this.CurrentDisplayedDialog);
                this.ShowDialog(DisPlayDialogViewType.CancelProgressView);
            }

            catch (Exception e)
            {
                Task.Run(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.CancelDialog, e.Message);
                });
            }
        }

        /// <summary>
        /// Notifies (from the message dialog) that the user chose to cancel processing.
        /// </summary>
        public void ErrorDialogCancelSelected()
        {
            try
            {
                // Same steps as CopyContinueDialogCancelSelected, reached from the can-continue
                // error dialog's cancel action.
                this.userCanceledByIPS = true;
                _copyFunc.CancelAsync();

                this.DismissDialog(this.CurrentDisplayedDialog);
                this.ShowDialog(DisPlayDialogViewType.CancelProgressView);
            }

            catch (Exception e)
            {
                Task.Run(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.CancelDialog, e.Message);
                });
            }
        }

        /// <summary>
        /// Notifies (from the CanContinueError dialog button) that the user chose to reset processing.
        /// </summary>
        public void ResetSelected()
        {
            try
            {
                // Prefers the operation id of the latest job status and stores it; when the latest
                // status only has a sub-command result, the stored id is used. For example, after
                // a status with id 7, a later sub-command-only status resets with 7, and
                // operationId is 0 if no id was stored.
                if (this.serioEventStatus?.JobStatusChangedEvent != null)
                {
                    operationId = this.serioEventStatus.JobStatusChangedEvent.OperationId;
                    _copyFunc.Reset(this.serioEventStatus.JobStatusChangedEvent.OperationId);
                }
                else if (this.serioEventStatus?.SubCommandResultEvent != null)
                {
                    _copyFunc.Reset(operationId);
                }
                else
                {
                    // With neither event present, all dialogs close and CantFindSerioJobStatus is
                    // reported.
                    DismissDialog(DisPlayDialogViewType.NoDialog);
                    this.copyErrorCode = ElravoCoreErrorCode.CantFindSerioJobStatus;
                    ShowCopyError(ElravoCoreErrorCode.CantFindSerioJobStatus);
                    return;
                }

                // The indicator stays up until the next status or exception callback dismisses it.
                indicatorDialogService.Show(displayStringService.GetString("APP_PROCESSING_FUNCTION"));
            }
            catch (Exception e)
            {
                Task.Run(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.CancelDialog, e.Message);
                });
            }
        }

        /// <summary>
        /// event of click messagedialog button
        /// </summary>
        /// <param name="dialogService">The dialog service</param>
        /// <param name="button">The list of buttons present on the dialog</param>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // The dialog is closed first, then the button action runs on a pool thread, so actions
            // that need the UI must post back to it.
            dialogService.Dismiss();

            Task.Run(() => { button.PressedAction.Invoke(); });
        }


        /// <summary>
        /// Handling implementation of IProgressDialog.
        /// Notifies (from the dialog or log function) that the user chose to finish with a single option.
        /// </summary>
        public void FinishSelected()
        {
        }

        #endregion

        /// <summary>
        /// Hide all views.
        /// </summary>
        /// <param name="dialogView">The display type contained in the enumeration type.</param>
        private void DismissDialog(DisPlayDialogViewType dialogView)
        {
            // All dismissals run on the main thread; CurrentDisplayedDialog is not changed here,
            // as ShowDialog and the ShowCopyError overloads set it.
            InvokeOnMainThread(() =>
            {
                switch (dialogView)
                {
                    // Progress and cancel progress share the progress dialog service, so
                    // dismissing either closes the same dialog.
                    case DisPlayDialogViewType.ProgressView:
                    case DisPlayDialogViewType.CancelProgressView:
                        this.progressDialogService.Dismiss();
                        break;
                    case DisPlayDialogViewType.ContinueView:
                        this.copyContinueDialogService.Dismiss();
                        break;
                    case DisPlayDialogViewType.ExceptionView:
                        this.messageDialogService.Dismiss();
                        break;
                    case DisPlayDialogViewType.ErrorView:
                        // The two error views call MonitorDismiss with true for ErrorView and
                        // false for CanContinueErrorView.
                        this.errorDialogManager.MonitorDismiss(true);
                        break;
                    case DisPlayDialogViewType.CanContinueErrorView:
                        this.errorDialogManager.MonitorDismiss(false);
                        break;
                    case DisPlayDialogViewType.CancelByDeviceView:
                        this.messageDialogService.Dismiss();
                        break;

                    // NoDialog, and any unlisted value, closes all four dialog sources at once.
                    case DisPlayDialogViewType.NoDialog:
                    default:
                        this.progressDialogService.Dismiss();
                        this.copyContinueDialogService.Dismiss();
                        this.messageDialogService.Dismiss();
                        this.errorDialogManager.MonitorDismiss(true);
                        break;
                }
            });
        }

        /// <summary>
        /// Check whether error can be continued or no.
        /// </summary>
        /// <param name="status">Allow IPS to notify the serio status. This holds an object containing information about the event that occurred in the device.</param>
        /// <returns></returns>
        private bool CheckCanContinueErrorDialog(SerioEvent status)
        {
            // True only when the job status carries a user option list with at least one entry; a
            // null index, null list or empty list gives false.
            if (status.JobStatusChangedEvent != null)
            {
                UserOptionIndex userOptionIndex = status.JobStatusChangedEvent.UserOptionIndex;

                if (userOptionIndex == null || userOptionIndex.OptionList == null || userOptionIndex.OptionList.Count == 0)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check whether current session have to be kept or not.
        /// </summary>
        /// <param name="status">Allow IPS to notify the serio status. This holds an object containing information about the event that occurred in the device.</param>
        /// <returns>Whether to keep the current session.</returns>
        private bool CheckSessionNeedToKeep(SerioEvent status)
        {
            // With no status or no job status the session is not kept, so error dialogs go on to
            // cancel the job and delete the session.
            if (status == null || status.JobStatusChangedEvent == null)
                return false;

            switch (status.JobStatusChangedEvent.JobStatus)
            {
                // Print, WaitForContinue and Cancel keep the session because the job is still
                // active on the device.
                case JobStatus.Print:
                case JobStatus.WaitForContinue:
                case JobStatus.Cancel:
                    return true;
                case JobStatus.Stop:
                    // A Stop keeps the session only while the device-cancel dialog is tracked and
                    // the status offers no user options.
                    return CurrentDisplayedDialog.Equals(DisPlayDialogViewType.CancelByDeviceView) && !CheckCanContinueErrorDialog(status);
                default:
                    return false;
            }
        }

        /// <summary>
        /// display type setting.
        /// </summary>
        /// <param name="dialogView">The display type contained in the enumeration type.</param>
        private void ShowDialog(DisPlayDialogViewType dialogView)
        {
            // The tracker is set before the dialog is posted, so status callbacks that arrive
            // first already see the new view.
            this.CurrentDisplayedDialog = dialogView;

            switch (dialogView)
            {
                case DisPlayDialogViewType.CancelProgressView:
                    Task.Run(() =>
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            // Shows the progress dialog in canceling mode; its false second
                            // argument differs from the ProgressView call.
                            this.progressDialogService.Show(this, false, displayStringService.GetString("CPY_COPYING_WINDOWTITLE"), displayStringService.GetString("APP_CANCEL_FUNCTION"), displayStringService.GetString("APP_CANCELING_MESSAGE"), "");
                        });
                    });
                    break;

                case DisPlayDialogViewType.ContinueView:
                    Task.Run(() =>
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            // This object is passed as the continue dialog's listener, with the
                            // next-page prompt as message.
                            this.copyContinueDialogService.Show(this, displayStringService.GetString("APP_APPLICATION_NAME"), "", displayStringService.GetString("CPY_SET_NEXTPAGE_MESSAGE"));
                        });
                    });
                    break;

                case DisPlayDialogViewType.ProgressView:
                    Task.Run(() =>
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            // Shows the copying progress dialog with this object as listener, so
                            // its cancel button is reported back here.
                            this.progressDialogService.Show(this, displayStringService.GetString("CPY_COPYING_WINDOWTITLE"), displayStringService.GetString("APP_CANCEL_FUNCTION"), displayStringService.GetString("CPY_COPYING_MESSAGE"),
                                "",
                                true,
                                "",
                                "",
                                "");
                        });
                    });
                    break;

                case DisPlayDialogViewType.ExceptionView:
                    // The error code is read when the dialog is built, so the title and message
                    // match the failure that caused it.
                    var exceptionError = this._copyFunc.provider.GetLastErrorInfo().ElravoCoreErrorCode;
                    List<MessageDialogButton> exceptionViewButtonList = new List<MessageDialogButton>()
                     {
                     new MessageDialogButton()
                      { Title = displayStringService.GetString("APP_OK_FUNCTION"),
                       PressedActionAsync = async() =>
                        {
                            // Pressing OK cancels the job and deletes the session; closing the
                            // dialog runs the same two steps through the closed action.
                            this._copyFunc.Cancel();
                            await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                    } }
                };
                    Task.Run(() =>
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            // The title and message both come from one error-info lookup for the
                            // stored code.
                            this.messageDialogService.Show(this, MessageDialogType.Warning, errorMessageService.GetCopyErrorInfo(exceptionError, deviceInfo).Title, errorMessageService.GetCopyErrorInfo(exceptionError, deviceInfo).Message, exceptionViewButtonList, dialogClosedAciton: delegate
                            {
                                Task.Run(async () =>
                                {
                                    this._copyFunc.Cancel();
                                    await this._copyFunc.provider.DeleteSession().ConfigureAwait(false);
                                });
                            });
                        });
                    });
                    break;

                case DisPlayDialogViewType.CancelByDeviceView:
                    List<MessageDialogButton> cancelByDeviceViewButtonList = new List<MessageDialogButton>()
                     {
                     new MessageDialogButton()
                      { Title = displayStringService.GetString("APP_OK_FUNCTION"), PressedActionAsync = async() =>
                        {
                            // OK deletes the session; the closed action deletes it only when
                            // CheckSessionNeedToKeep reports it need not be kept.
                            await _copyFunc.provider.DeleteSession().ConfigureAwait(false);
                    }}
                };
                    Task.Run(() =>
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            this.messageDialogService.Show(this, MessageDialogType.Warning, displayStringService.GetString("CPY_JOB_CANCELED_ERROR_TITLE"), displayStringService.GetString("CPY_JOB_CANCELED_ERROR_MESSAGE"), cancelByDeviceViewButtonList, dialogClosedAciton: delegate
                            {
                                // The check uses the latest stored status, which may have changed
                                // since the dialog opened.
                                if (!CheckSessionNeedToKeep(serioEventStatus))
                                {
                                    Task.Run(async () =>
                                    {
                                        await _copyFunc.provider.DeleteSession().ConfigureAwait(false);
                                    });
                                }
                            });
                        });
                    });
                    break;

                case DisPlayDialogViewType.ErrorView:
                case DisPlayDialogViewType.CanContinueErrorView:
                default:
                    // Error views are displayed by the ShowCopyError overloads, so only the
                    // tracker update above applies here.
                    break;
            }
        }
    }
}
