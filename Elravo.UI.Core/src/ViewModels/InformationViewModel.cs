/*
 * Hosts the settings and information screen, which shows a list of categories and the child view
 * model for the one selected. The constructor builds every child view model first, then the
 * filtered category list, then the first selection. All selection changes go through
 * SelectedInformationCategoryItem, which can ask for the restriction password or refuse to leave
 * the Administrator page, and then swaps CurrentInformationViewModel. Focus sets the isOnFocus
 * flag so that its own selection change skips those checks. ViewLoadedCommand and
 * ViewUnloadedCommand register and remove the same leave check with the application-wide close
 * list, and the load command also jumps to a category given on the command line.
 */
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Viewmodel of 'Information'.
    /// </summary>
    public class InformationViewModel : MvxViewModel, IAdministratorSettingsListener
    {
        /// <summary>
        /// Set only by Focus and cleared by the next selection set, so a programmatic selection
        /// skips the leave and password checks once.
        /// </summary>
        private bool isOnFocus;

        /// <summary>
        /// Stored by Init and read when the view loads, to decide whether the push setting wizard
        /// should be offered.
        /// </summary>
        private NavigatedParam navigatedParam;

        private INavigationService navigationService;

        private MvxViewModel currentInformationViewModel;

        /// <summary>
        /// Created lazily on first access, so the view always binds the same command instance.
        /// </summary>
        private ElravoMvxCommand viewLoadedCommand;

        private ElravoMvxCommand viewUnloadedCommand;

        /// <summary>
        /// Returns true unless the Administrator category is selected and
        /// AdministratorSettingsViewModel.CanLeave refuses. Both the navigation stack and the
        /// application close list call it.
        /// </summary>
        private bool canLeaveAdminSettingsView()
        {
            // 管理者で入ったか管理者選択されていない
            return this.SelectedInformationCategoryItem.InformationCategory != InformationCategory.Administrator ||
                this.AdministratorSettingsViewModel.CanLeave();
        }

        /// <summary>
        /// Initialize NavigationStackViewModel and CurrentViewModel.
        /// </summary>
        private void InitViewModel()
        {
            // The navigation stack is limited to the Information page, and CurrentPage is set
            // before the stack is built from the same service.
            var supportedPages = new List<Pages> { Pages.Information };
            this.navigationService.CurrentPage = Pages.Information;
            this.NavigationStackViewModel = new NavigationStackViewModel(supportedPages, this.navigationService);
            this.NavigationStackViewModel.CanLeaveAdminTableDelegate = this.canLeaveAdminSettingsView;

            this.GuidanceViewModel = new GuidanceViewModel();
            this.GeneralInformationViewModel = new GeneralInformationViewModel();
            // Notification and administrator settings receive this instance; the administrator
            // side reports password changes back through OnAdministratorSettingsChanged.
            this.NotificationSettingsViewModel = new NotificationSettingsViewModel(this);
            this.AccountInformationViewModel = new AccountInformationViewModel();
            this.OfferingInformationViewModel = new OfferingInformationViewModel();
            this.WorkflowManagementViewModel = new WorkflowManagementViewModel();
            this.MailServerSettingsViewModel = new MailServerSettingsViewModel();
            this.CloudStorageSettingsViewModel = new CloudStorageSettingsViewModel();
            this.AdministratorSettingsViewModel = new AdministratorSettingsViewModel(this);
            this.ScanKeySettingManagementViewModel = new ScanKeySettingManagementViewModel();
            this.DeviceListManagedViewModel = new DeviceListManagedViewModel();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InformationViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>
        public InformationViewModel(INavigationService navigationService)
        {
            // InitViewModel must run before the first selection, because the selection setter
            // reads AdministratorSettingsViewModel and UpdateCurrentInformationViewModel hands out
            // the child view models.
            this.navigationService = navigationService;

            this.InitViewModel();

            // The filtered categories are materialised once here. Later changes to devices or
            // settings do not rebuild the list.
            this.InformationCategoryDisplayObjectCollection = new ObservableCollection<InformationCategoryDisplayObject>(
                 this.GetInformationCategoryDisplayObjectCollection());

            // Set Default Selected Item
            this.SelectedInformationCategoryItem = this.GetInitialCategory(this.InformationCategoryDisplayObjectCollection);

            // Wraps the same ObservableCollection instance, so the view over it reflects the list
            // the selection logic searches.
            this.InformationCategoryDisplayObjectCollectionViewSource = new CollectionViewSource
            {
                Source = this.InformationCategoryDisplayObjectCollection,
            };
        }

        /// <summary>
        /// Gets NavigationStackViewModel.
        /// </summary>
        public NavigationStackViewModel NavigationStackViewModel { get; private set; }

        /// <summary>
        /// Gets information category collection.
        /// </summary>
        public ObservableCollection<InformationCategoryDisplayObject> InformationCategoryDisplayObjectCollection { get; private set; }

        /// <summary>
        /// Gets CollectionViewSource.
        /// </summary>
        public CollectionViewSource InformationCategoryDisplayObjectCollectionViewSource { get; private set; }

        /// <summary>
        /// Backing field. The setter below checks its old value against the incoming one before
        /// replacing it.
        /// </summary>
        private InformationCategoryDisplayObject selectedInformationCategoryItem;

        /// <summary>
        /// Gets or sets selected information category item.
        /// </summary>
        public InformationCategoryDisplayObject SelectedInformationCategoryItem
        {
            get
            {
                return this.selectedInformationCategoryItem;
            }

            set
            {
                // Checks run only for user-driven changes. A change coming from Focus skips
                // straight to assignment.
                if (!this.isOnFocus)
                {
                    if (this.selectedInformationCategoryItem?.InformationCategory == InformationCategory.Administrator)
                    {
                        // Leaving Administrator while CanLeave is false still applies the new
                        // value now. A Focus back to Administrator is queued through Task.Run and
                        // InvokeOnMainThread, so it runs on the UI thread after this set has
                        // finished.
                        if (value?.InformationCategory != InformationCategory.Administrator && !this.AdministratorSettingsViewModel.CanLeave())
                        {
                            Task.Run(() =>
                            {
                                this.InvokeOnMainThread(() =>
                                {
                                    this.Focus(InformationCategory.Administrator);
                                });
                            });
                        }
                    }
                    // Settings are read fresh on each set, so a password saved since the screen
                    // opened is honoured.
                    var applicationSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
                    // The prompt appears only when moving into Administrator from another category
                    // (or from no selection), and only when an encrypted password is stored.
                    if (this.selectedInformationCategoryItem?.InformationCategory != InformationCategory.Administrator
                        && value?.InformationCategory == InformationCategory.Administrator
                        && applicationSettingService.AppSetting.AdministratorSetting.EncryptedPassword != null)
                    {
                        var result = Mvx.Resolve<IRestrictionPasswordService>().Confirm();
                        if (!result)
                        {
                            // With no earlier selection the fallback is Guidance. For example, a
                            // refused prompt on the first switch returns to Guidance, not to
                            // Administrator.
                            var currentCategory = this.selectedInformationCategoryItem?.InformationCategory ?? InformationCategory.Guidance;
                            Task.Run(() =>
                            {
                                this.InvokeOnMainThread(() =>
                                {
                                    this.Focus(currentCategory);
                                });
                            });
                        }
                    }
                }

                // Cleared on every set, so only the one selection that directly follows Focus
                // bypasses the checks.
                this.isOnFocus = false;

                this.selectedInformationCategoryItem = value;
                this.RaisePropertyChanged(() => this.SelectedInformationCategoryItem);
                // Runs after the value is stored, because the switch reads the backing field, not
                // the incoming value.
                this.UpdateCurrentInformationViewModel();
            }
        }

        /// <summary>
        /// Gets or sets current view.
        /// </summary>
        public MvxViewModel CurrentInformationViewModel
        {
            get
            {
                return this.currentInformationViewModel;
            }

            set
            {
                this.currentInformationViewModel = value;
                this.RaisePropertyChanged(() => this.CurrentInformationViewModel);
            }
        }

        /// <summary>
        /// Ensures the offering information is requested only the first time Offering is shown in
        /// this instance.
        /// </summary>
        private bool isFirstLoad = true;

        #region ViewModel
        /// <summary>
        /// Gets initial screen ID.
        /// </summary>
        public static Services.CommandLineOptions.ScreenIDs InitScreenID { get; internal set; } = Services.CommandLineOptions.ScreenIDs.None;

        /// <summary>
        /// Gets GuidanceViewModel.
        /// </summary>
        public GuidanceViewModel GuidanceViewModel { get; private set; }

        /// <summary>
        /// Gets GeneralInformationViewModel.
        /// </summary>
        public GeneralInformationViewModel GeneralInformationViewModel { get; private set; }

        /// <summary>
        /// Gets NotificationSettingsViewModel.
        /// </summary>
        public NotificationSettingsViewModel NotificationSettingsViewModel { get; private set; }

        /// <summary>
        /// Gets AccountInformationViewModel.
        /// </summary>
        public AccountInformationViewModel AccountInformationViewModel { get; private set; }

        /// <summary>
        /// Gets OfferingInformationViewModel.
        /// </summary>
        public OfferingInformationViewModel OfferingInformationViewModel { get; private set; }

        /// <summary>
        /// Gets WorkflowManagementViewModel.
        /// </summary>
        public WorkflowManagementViewModel WorkflowManagementViewModel { get; private set; }

        /// <summary>
        /// Gets MailServerSettingsViewModel.
        /// </summary>
        public MailServerSettingsViewModel MailServerSettingsViewModel { get; private set; }

        /// <summary>
        /// Gets CloudStorageSettingsViewModel.
        /// </summary>
        public CloudStorageSettingsViewModel CloudStorageSettingsViewModel { get; private set; }

        /// <summary>
        /// Gets AdministratorSettingsViewModel.
        /// </summary>
        public AdministratorSettingsViewModel AdministratorSettingsViewModel { get; private set; }

        /// <summary>
        /// Gets ScanKeySettingManagementViewModel.
        /// </summary>
        public ScanKeySettingManagementViewModel ScanKeySettingManagementViewModel { get; private set; }

        /// <summary>
        /// Gets DeviceListManagedViewModel.
        /// </summary>
        public DeviceListManagedViewModel DeviceListManagedViewModel { get; private set; }

        /// <summary>
        /// Update current Information view model.
        /// </summary>
        private void UpdateCurrentInformationViewModel()
        {
            // Maps each category to the child view model created in InitViewModel. Categories with
            // no case leave the current view model unchanged.
            switch (this.selectedInformationCategoryItem.InformationCategory)
            {
                case InformationCategory.Guidance:
                    this.CurrentInformationViewModel = this.GuidanceViewModel;
                    break;

                case InformationCategory.General:
                    this.CurrentInformationViewModel = this.GeneralInformationViewModel;
                    break;
                case InformationCategory.Notification:
                    this.CurrentInformationViewModel = this.NotificationSettingsViewModel;
                    // Called on every selection of Notification, not only the first.
                    this.NotificationSettingsViewModel.OnFocused();
                    break;
                case InformationCategory.Account:
                    this.CurrentInformationViewModel = this.AccountInformationViewModel;
                    break;
                case InformationCategory.Offering:
                    this.CurrentInformationViewModel = this.OfferingInformationViewModel;
                    if (this.isFirstLoad)
                    {
                        this.isFirstLoad = false;
                        // The load is started without being awaited, and the indicator is shown
                        // only if it has not finished yet.
                        this.OfferingInformationViewModel.LoadOfferingInformationAsync();
                        this.OfferingInformationViewModel.ShowIndicatorIfLoadingNotComplete();
                    }

                    break;
                case InformationCategory.Workflow:
                    this.CurrentInformationViewModel = this.WorkflowManagementViewModel;
                    break;
                case InformationCategory.MailServer:
                    this.CurrentInformationViewModel = this.MailServerSettingsViewModel;
                    break;
                case InformationCategory.Cloud:
                    this.CurrentInformationViewModel = this.CloudStorageSettingsViewModel;
                    break;
                case InformationCategory.Administrator:
                    this.CurrentInformationViewModel = this.AdministratorSettingsViewModel;
                    break;
                case InformationCategory.ScanKey:
                    this.CurrentInformationViewModel = this.ScanKeySettingManagementViewModel;
                    break;
                case InformationCategory.DeviceList:
                    this.CurrentInformationViewModel = this.DeviceListManagedViewModel;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Command
        /// <summary>
        /// Runs when the view loads. It registers the leave check, offers the push wizard if asked,
        /// then applies any command-line start screen.
        /// </summary>
        public ElravoMvxCommand ViewLoadedCommand
        {
            get => this.viewLoadedCommand ?? (this.viewLoadedCommand = new ElravoMvxCommand(() =>
            {
                // Paired with the removal in ViewUnloadedCommand. Closing the application then
                // also consults the Administrator leave check while this view is loaded.
                ApplicationService.Instance.AddCanCloseFunctionListWithThreadSafe(this.canLeaveAdminSettingsView);

                if (this.navigatedParam?.PushFucntionSetting == ValueObjects.NavigatedParam.PushFunctionSetting.ShowIfNeed)
                {
                    // The device is looked up by unique id in the device history. If no entry
                    // matches, Find passes null to the wizard service.
                    PushFunctionService.ShowSettingWizardIfNeed(
                        Services.ApplicationService.Instance.DeviceManager.DeviceHistoryList.Find(
                            item => item.DeviceInfoCapability.UniqueId == this.navigatedParam.DeviceUniqueId));
                }

                if (InitScreenID == Services.CommandLineOptions.ScreenIDs.None)
                {
                    return;
                }

                // Command-line screen IDs paired with the category each one opens. An ID with no
                // entry yields the default tuple, whose category is the enum's default value.
                var infos = new[]
                {
                    (Services.CommandLineOptions.ScreenIDs.setting_guidance, InformationCategory.Guidance),
                    (Services.CommandLineOptions.ScreenIDs.setting_general, InformationCategory.General),
                    (Services.CommandLineOptions.ScreenIDs.setting_notification, InformationCategory.Notification),
                    (Services.CommandLineOptions.ScreenIDs.setting_account, InformationCategory.Account),
                    (Services.CommandLineOptions.ScreenIDs.setting_offerings, InformationCategory.Offering),
                    (Services.CommandLineOptions.ScreenIDs.setting_workflow, InformationCategory.Workflow),
                    (Services.CommandLineOptions.ScreenIDs.setting_mail_server, InformationCategory.MailServer),
                    (Services.CommandLineOptions.ScreenIDs.setting_cloud, InformationCategory.Cloud),
                    (Services.CommandLineOptions.ScreenIDs.setting_administrator, InformationCategory.Administrator),
                    (Services.CommandLineOptions.ScreenIDs.setting_scan, InformationCategory.ScanKey),
                    (Services.CommandLineOptions.ScreenIDs.setting_devices, InformationCategory.DeviceList),
                };
                try
                {
                    var category = infos.FirstOrDefault(p => p.Item1 == InitScreenID).Item2;
                    // A category filtered out of the list is skipped, so the selection stays as is.
                    // The catch lets loading continue.
                    if (this.InformationCategoryDisplayObjectCollection.Any(o => o.InformationCategory == category))
                    {
                        this.Focus(category);
                    }
                }
                catch
                {
                    // 失敗しても動作継続
                }
                // Reset after the try as well, so an unmatched ID or an exception still stops the
                // jump from repeating on later loads.
                InitScreenID = Services.CommandLineOptions.ScreenIDs.None;
            }));
        }
        #endregion

        public ElravoMvxCommand ViewUnloadedCommand
        {
            // Removes the delegate added on load. The same method group is used in both calls so
            // the removal can match it.
            get => this.viewUnloadedCommand ?? (this.viewUnloadedCommand = new ElravoMvxCommand(() =>
            {
                ApplicationService.Instance.RemoveCanCloseFunctionListWithThreadSafe(this.canLeaveAdminSettingsView);
            }));
        }

        /// <summary>
        /// Returns false for no device, and true when the device has no push scan info or push scan
        /// is not set.
        /// </summary>
        private bool IsNeedShowPushFunctionSetting(DeviceContext context)
        {
            if (context == null)
            {
                return false;
            }
            if (context.PushScanSettingInfo == null || !context.PushScanSettingInfo.IsSetPushScan)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the setting wizard only when the announce dialog's Show call returns true.
        /// </summary>
        private void ShowPushFunctionSettingAnnounceDialog(DeviceContext context, bool showCancelMessage)
        {
            if (Mvx.Resolve<IPushFunctionSettingAnnounceDialogService>().Show(context, showCancelMessage, false))
            {
                Mvx.Resolve<IPushFunctionSettingWizardService>().Show(context);
            }
        }

        /// <summary>
        /// Stores the navigation parameter for use when the view loads.
        /// </summary>
        public void Init(NavigatedParam p)
        {
            this.navigatedParam = p;
        }

        /// <summary>
        /// Set focus specified information category item.
        /// </summary>
        /// <param name="category">Information category.</param>
        public void Focus(InformationCategory category)
        {
            // Must be set before the assignment, because the setter reads and then clears it. If
            // the category is not in the list, the selection becomes null.
            this.isOnFocus = true;
            this.SelectedInformationCategoryItem = this.InformationCategoryDisplayObjectCollection.FirstOrDefault(o => o.InformationCategory == category);
        }

        /// <summary>
        /// Gets the information category display object collection.
        /// </summary>
        private IEnumerable<InformationCategoryDisplayObject> GetInformationCategoryDisplayObjectCollection()
        {
            // Starts from the category service's list and removes entries by rule. Except also
            // drops any duplicate categories.
            var categories = Mvx.Resolve<IInformationCategoryService>().GetInformationCategoryList();

            var offeringCapability = Mvx.Resolve<IOfferingCapability>();
            // Offering stays only if some watched device in the history has a model the offering
            // capability supports.
            if (!ApplicationService.Instance.DeviceManager.DeviceHistoryList
                .Any(d => d.IsWatching && offeringCapability.IsSupportedModel(d.DeviceInfoCapability.ModelName)))
            {
                categories = categories.Except(categories.Where(e => e == InformationCategory.Offering));
            }

            // WebUIのサインイン状況に依存するので、常に表示を行わない
            categories = categories.Except(categories.Where(e => e == InformationCategory.Account));

            //　ハイエンド
            var deviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;
            // With no current device, or one that is not high-end, both MailServer and
            // Administrator are removed. For example, a low-end device with no supported watched
            // model is left without Offering, Account, MailServer and Administrator.
            if (deviceContext == null || !deviceContext.DeviceInfoCapability.IsHighEndModel)
            {
                categories = categories.Except(
                    categories.Where(e => e == InformationCategory.MailServer ||
                    e == InformationCategory.Administrator));
            }

            // Returned lazily; the constructor enumerates it once into the collection.
            return categories.Select(e => new InformationCategoryDisplayObject(e));
        }

        /// <summary>
        /// Get the default category.
        /// </summary>
        /// <param name="collection">Collection of category.</param>
        private InformationCategoryDisplayObject GetInitialCategory(ObservableCollection<InformationCategoryDisplayObject> collection)
        {
            // When workflow navigation data is present, Workflow is chosen. This gives null if
            // Workflow is not in the list.
            if (NavigationDataStore.GetInstance().WorkflowInfo != null)
            {
                return collection.Where(e => e.InformationCategory == InformationCategory.Workflow)
                    .FirstOrDefault();
            }
            else
            {
                // Otherwise the first remaining category is used, or null for an empty list.
                return collection.FirstOrDefault();
            }
        }

        /// <summary>
        /// Listener callback for password changes. A null password means the Administrator entry no
        /// longer shows that a password is needed.
        /// </summary>
        public void OnAdministratorSettingsChanged(byte[] password)
        {
            // The collection is assigned only after InitViewModel has created
            // AdministratorSettingsViewModel, so a call before then returns here.
            if (this.InformationCategoryDisplayObjectCollection == null)
            {
                return;
            }

            var displayObejct =
                this.InformationCategoryDisplayObjectCollection.FirstOrDefault(x =>
                    x.InformationCategory == InformationCategory.Administrator);
            if (displayObejct != null)
            {
                displayObejct.ShouldConfirmPassword = password != null;
                // Raised on the display object itself, because the flag is stored there, not on
                // this view model.
                displayObejct.RaisePropertyChanged(() => displayObejct.ShouldConfirmPassword);
            }
        }
    }
}
