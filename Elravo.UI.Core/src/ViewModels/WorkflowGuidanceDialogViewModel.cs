/*
 * Backs a guidance dialog that moves through a first page, an optional second page and a high-end
 * model page, and exposes the texts, images and button flags the view binds to. The constructor
 * reads the stored setting and the current device's supported functions, then picks whether a
 * second page exists and which page opens first. ChangePage fills every displayed value for
 * CurrentPage from the resolved name and icon services, and NextCommand changes CurrentPage before
 * calling it again. The close and creation commands report to the listener obtained from the
 * injected service, while ClosingCommand saves the "show next time" choice. The static
 * InitCategory carries the category picked on the high-end page.
 */
using static Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// A view model whose page state lives in CurrentPage plus the visibility flags, all kept
    /// consistent only by routing every page change through ChangePage.
    /// </summary>
    public class WorkflowGuidanceDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// Source of the listener that every close and creation command notifies, passing this same
        /// service back as the argument.
        /// </summary>
        private IWorkflowGuidanceDialogService workflowGuidanceDialogService;

        public bool CanControlShowNextTime { get; private set; }

        public bool CanCreateWorkflow { get; private set; }

        /// <summary>
        /// True when the device supports push workflow or button registration. It decides whether
        /// the first page offers Next or Create, and which message the high-end page shows.
        /// </summary>
        public bool CanShowSecondPage { get; private set; }

        private bool isSupportPushWorkflow;

        private bool isSupportButtonRegistration;

        /// <summary>
        /// The setter raises no change notification, so the view learns of a page switch only
        /// through the Title, Message, Image and flag properties that ChangePage sets.
        /// </summary>
        public WorkflowGuidancePage CurrentPage { get; private set; }

        /// <summary>
        /// Holds the inverse of the stored ShouldShowGuidanceSetting, and ClosingCommand inverts it
        /// again when saving.
        /// </summary>
        private bool isShowNextTimeChecked;

        public bool IsShowNextTimeChecked
        {
            get
            {
                return isShowNextTimeChecked;
            }

            set
            {
                // Returning early on an equal value stops redundant notifications; the other
                // notifying properties here use the same guard.
                if (isShowNextTimeChecked == value)
                {
                    return;
                }

                isShowNextTimeChecked = value;
                RaisePropertyChanged(() => IsShowNextTimeChecked);
            }
        }

        private string title;

        public string Title
        {
            get { return title; }
            set
            {
                if (title == value)
                {
                    return;
                }

                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        private string message;

        public string Message
        {
            get { return message; }
            set
            {
                if (message == value)
                {
                    return;
                }

                message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        private string image;

        public string Image
        {
            get { return image; }
            set
            {
                if (image == value)
                {
                    return;
                }

                image = value;
                RaisePropertyChanged(() => Image);
            }
        }

        /// <summary>
        /// Re-read on every access from the application's current device, and false when there is
        /// no device or no capability info.
        /// </summary>
        public bool IsHighEndModel => Core.Services.ApplicationService.Instance.DeviceManager.CurrentDevice?.DeviceInfoCapability?.IsHighEndModel ?? false;

        /// <summary>
        /// The constructor may set this field directly, bypassing notification, before the first
        /// ChangePage; later changes go through the property.
        /// </summary>
        private bool isShowHighEndPage;

        public bool IsShowHighEndPage
        {
            get
            {
                return isShowHighEndPage;
            }

            set
            {
                if (isShowHighEndPage == value)
                {
                    return;
                }

                isShowHighEndPage = value;
                RaisePropertyChanged(() => IsShowHighEndPage);
            }
        }

        private string titleWorkFlow;

        public string TitleWorkFlow
        {
            get
            {
                return titleWorkFlow;
            }

            set
            {
                if (titleWorkFlow == value)
                {
                    return;
                }

                titleWorkFlow = value;
                RaisePropertyChanged(() => TitleWorkFlow);
            }
        }

        private string titleMetaData;

        public string TitleMetaData
        {
            get
            {
                return titleMetaData;
            }

            set
            {
                if (titleMetaData == value)
                {
                    return;
                }

                titleMetaData = value;
                RaisePropertyChanged(() => TitleMetaData);
            }
        }

        private string messgaeMetaData;

        public string MessgaeMetaData
        {
            get
            {
                return messgaeMetaData;
            }

            set
            {
                if (messgaeMetaData == value)
                {
                    return;
                }

                messgaeMetaData = value;
                RaisePropertyChanged(() => MessgaeMetaData);
            }
        }

        private string subTitleMetaData;

        public string SubTitleMetaData
        {
            get
            {
                return subTitleMetaData;
            }

            set
            {
                if (subTitleMetaData == value)
                {
                    return;
                }

                subTitleMetaData = value;
                RaisePropertyChanged(() => SubTitleMetaData);
            }
        }

        private string subMessgaeMetaData;

        public string SubMessgaeMetaData
        {
            get
            {
                return subMessgaeMetaData;
            }

            set
            {
                if (subMessgaeMetaData == value)
                {
                    return;
                }

                subMessgaeMetaData = value;
                RaisePropertyChanged(() => SubMessgaeMetaData);
            }
        }

        private string imageMetaData;

        public string ImageMetaData
        {
            get
            {
                return imageMetaData;
            }

            set
            {
                if (imageMetaData == value)
                {
                    return;
                }

                imageMetaData = value;
                RaisePropertyChanged(() => ImageMetaData);
            }
        }

        /// <summary>
        /// ChangePage sets this on the first page only when a second page exists; on the second and
        /// high-end pages it is always assigned.
        /// </summary>
        private bool shouldShowNextButton;

        public bool ShouldShowNextButton
        {
            get
            {
                return shouldShowNextButton;
            }

            set
            {
                if (shouldShowNextButton == value)
                {
                    return;
                }

                shouldShowNextButton = value;
                RaisePropertyChanged(() => ShouldShowNextButton);
            }
        }

        private bool shouldShowCreateButtonHighEndModel;

        public bool ShouldShowCreateButtonHighEndModel
        {
            get
            {
                return shouldShowCreateButtonHighEndModel;
            }

            set
            {
                if (shouldShowCreateButtonHighEndModel == value)
                {
                    return;
                }

                shouldShowCreateButtonHighEndModel = value;
                RaisePropertyChanged(() => ShouldShowCreateButtonHighEndModel);
            }
        }

        /// <summary>
        /// Each ChangePage branch assigns only some flags, so a value set on one page stays in
        /// effect on later pages unless a branch overwrites it.
        /// </summary>
        private bool shouldShowCreateButton;

        public bool ShouldShowCreateButton
        {
            get
            {
                return shouldShowCreateButton;
            }

            set
            {
                if (shouldShowCreateButton == value)
                {
                    return;
                }

                shouldShowCreateButton = value;
                RaisePropertyChanged(() => ShouldShowCreateButton);
            }
        }

        private ElravoMvxCommand closeCommand;

        public ElravoMvxCommand CloseCommand
        {
            get
            {
                // The command is created once on first access and cached. It writes a trace entry
                // and then tells the listener the dialog has finished.
                return closeCommand ?? (closeCommand = new ElravoMvxCommand(async delegate
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null);
                    workflowGuidanceDialogService.GetListener().Finished(workflowGuidanceDialogService);
                }));
            }
        }

        private ElravoMvxCommand nextCommand;

        /// <summary>
        /// Page transitions: First goes to SecondForButtonRegistration when button registration is
        /// supported, otherwise to Second. Either second page goes to HighEndModel only for a
        /// high-end model, otherwise CurrentPage is unchanged.
        /// </summary>
        public ElravoMvxCommand NextCommand
        {
            get
            {
                return nextCommand ?? (nextCommand = new ElravoMvxCommand(async delegate
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null);
                    if (CurrentPage == WorkflowGuidancePage.SecondForButtonRegistration || CurrentPage == WorkflowGuidancePage.Second)
                    {
                        if (IsHighEndModel)
                        {
                            CurrentPage = WorkflowGuidancePage.HighEndModel;
                        }
                    }
                    else if (isSupportButtonRegistration)
                    {
                        CurrentPage = WorkflowGuidancePage.SecondForButtonRegistration;
                    }
                    else
                    {
                        CurrentPage = WorkflowGuidancePage.Second;
                    }

                    // Runs even when CurrentPage did not change, which just reapplies the same
                    // page's values.
                    ChangePage();
                }));
            }
        }

        /// <summary>
        /// The order matters here: the checkbox state and the second-page decision must be set
        /// before the first ChangePage reads them.
        /// </summary>
        public WorkflowGuidanceDialogViewModel(IWorkflowGuidanceDialogService service, bool canControlShowNextTime, bool canCreateWorkflow)
        {
            workflowGuidanceDialogService = service;
            CanControlShowNextTime = canControlShowNextTime;
            CanCreateWorkflow = canCreateWorkflow;

            // If no settings can be loaded, the checkbox starts unchecked.
            var appSetting = Mvx.Resolve<ISettingStoreToXMLService>().LoadApplicationSetting();
            if (appSetting != null)
            {
                // For example, a stored ShouldShowGuidanceSetting of true gives an unchecked box,
                // and false gives a checked one.
                isShowNextTimeChecked = !appSetting.ShouldShowGuidanceSetting;
            }
            else
            {
                isShowNextTimeChecked = false;
            }

            // With no current device, the function list is null and both support flags become
            // false.
            var supportedFunctions = Core.Services.ApplicationService.Instance.CurrentDevice?.SupportedFunctionsList;
            isSupportPushWorkflow = supportedFunctions?.Contains(SupportFunction.SupportPushWorkflow) ?? false;
            isSupportButtonRegistration = supportedFunctions?.Contains(SupportFunction.BUTTONREGISTRATION) ?? false;
            if (isSupportPushWorkflow || isSupportButtonRegistration)
            {
                CanShowSecondPage = true;
            }
            else
            {
                // Only when neither function is supported can the dialog open directly on the
                // high-end page. For example, a high-end device without push or button
                // registration starts on HighEndModel, while any device supporting push starts on
                // First.
                isShowHighEndPage = this.IsHighEndModel;
                CanShowSecondPage = false;
            }

            CurrentPage = isShowHighEndPage
                ? WorkflowGuidancePage.HighEndModel
                : WorkflowGuidancePage.First;

            ChangePage();
        }

        /// <summary>
        /// The services are resolved on every call. Title, Message and Image are set for the
        /// current page first, and then the switch adjusts the buttons and, for the high-end page,
        /// overrides these values.
        /// </summary>
        private void ChangePage()
        {
            var displayNameService = Mvx.Resolve<IDisplayNameService>();
            var displayIconService = Mvx.Resolve<IDisplayIconService>();

            Title = displayNameService.GetTitle(CurrentPage);
            Message = displayNameService.GetMessage(CurrentPage);
            Image = displayIconService.Get(CurrentPage);

            switch (CurrentPage)
            {
                // With a second page available, only Next is shown. Without one, Create appears if
                // workflow creation is allowed, and Next is left as it was.
                case WorkflowGuidancePage.First:
                    if (CanShowSecondPage)
                    {
                        ShouldShowNextButton = true;
                        ShouldShowCreateButton = false;
                    }
                    else
                    {
                        if (CanCreateWorkflow)
                        {
                            ShouldShowCreateButton = true;
                        }
                    }

                    break;
                case WorkflowGuidancePage.Second:
                case WorkflowGuidancePage.SecondForButtonRegistration:
                    // Next is offered on a second page only when it can lead to the high-end page;
                    // otherwise Create appears if creation is allowed.
                    ShouldShowNextButton = IsHighEndModel;
                    if (!ShouldShowNextButton && CanCreateWorkflow)
                    {
                        ShouldShowCreateButton = true;
                    }

                    break;
                // The high-end page shows workflow and metadata sections side by side, so the
                // image is replaced with the workflow icon and the section titles, messages and
                // sub-texts are filled from ContentType keys.
                case WorkflowGuidancePage.HighEndModel:
                    IsShowHighEndPage = true;
                    Image = displayIconService.Get(ContentType.WorkFlow);
                    Title = displayNameService.GetTitle(this.CurrentPage);
                    TitleWorkFlow = displayNameService.GetTitle(ContentType.WorkFlow);
                    TitleMetaData = displayNameService.GetTitle(ContentType.MetaData);

                    // When there is no second page, this page is the opening page and reuses the
                    // First page message. For example, with CanShowSecondPage false the message
                    // comes from GetMessage(First).
                    Message = displayNameService.GetMessage(CanShowSecondPage ? this.CurrentPage : WorkflowGuidancePage.First);
                    MessgaeMetaData = displayNameService.GetMessage(ContentType.MetaData);

                    SubTitleMetaData = displayNameService.GetTitle(ContentType.MetaDataSub);
                    SubMessgaeMetaData = displayNameService.GetMessage(ContentType.MetaDataSub);
                    ImageMetaData = displayIconService.Get(ContentType.MetaDataSub);

                    // This is the last page, so Next is always hidden here.
                    ShouldShowNextButton = false;

                    // When creation is not allowed, both create flags keep their previous values.
                    if (CanCreateWorkflow)
                    {
                        ShouldShowCreateButtonHighEndModel = true;
                        ShouldShowCreateButton = false;
                    }

                    break;
                default:
                    break;
            }
        }

        private ElravoMvxCommand<AdvancedScanSettingCategory> highEndModelCreationCommand;

        /// <summary>
        /// Static and shared by every instance. HighEndModelCreationCommand writes it just before
        /// notifying the listener, so the category is already set when the listener reacts.
        /// </summary>
        internal static AdvancedScanSettingCategory InitCategory;

        public ElravoMvxCommand<AdvancedScanSettingCategory> HighEndModelCreationCommand
        {
            get
            {
                return highEndModelCreationCommand ?? (highEndModelCreationCommand = new ElravoMvxCommand<AdvancedScanSettingCategory>(async (param) =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null);
                    // The parameter comes from the view's binding and may be any category,
                    // including the default value.
                    WorkflowGuidanceDialogViewModel.InitCategory = param;
                    workflowGuidanceDialogService.GetListener().CreationSelected(workflowGuidanceDialogService);
                }));
            }
        }

        private ElravoMvxCommand closingCommand;

        /// <summary>
        /// Saves the setting without any trace logging. The save happens only when this command
        /// runs, because toggling the checkbox alone persists nothing.
        /// </summary>
        public ElravoMvxCommand ClosingCommand
        {
            get
            {
                return closingCommand ?? (closingCommand = new ElravoMvxCommand(
                                              () =>
                                              {
                                                  // A checked box saves ShouldShowGuidanceSetting as
                                                  // false, and an unchecked box saves it as true.
                                                  SaveShouldShowGuidanceSetting(!isShowNextTimeChecked);
                                              }));
            }
        }

        private ElravoMvxCommand creationCommand;

        /// <summary>
        /// Sends the same listener call as HighEndModelCreationCommand but leaves InitCategory as
        /// it is, so the value from any earlier high-end selection remains.
        /// </summary>
        public ElravoMvxCommand CreationCommand
        {
            get
            {
                return creationCommand ?? (creationCommand = new ElravoMvxCommand(async delegate
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null);
                    workflowGuidanceDialogService.GetListener().CreationSelected(workflowGuidanceDialogService);
                }));
            }
        }

        /// <summary>
        /// Builds a new settings service over the resolved store on each call. It marks the
        /// guidance as shown regardless of the checkbox, then writes the show-next-time preference
        /// and saves.
        /// </summary>
        private void SaveShouldShowGuidanceSetting(bool shouldShowNextTime)
        {
            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            settingService.AppSetting.WorkflowGuidanceHasShown = true;
            settingService.AppSetting.ShouldShowGuidanceSetting = shouldShowNextTime;
            settingService.Save();
        }

        /// <summary>
        /// The first four members take the implicit values 0 to 3, and the rest continue explicitly
        /// from 4 to 7. The constructor and NextCommand assign only the first four, and ChangePage
        /// treats any other value through its default case.
        /// </summary>
        public enum WorkflowGuidancePage
        {
            First,
            Second,
            SecondForButtonRegistration,
            HighEndModel,
            ManagedWorkflowInfomation = 4,
            Recommended = 5,
            ScanKeyRecommended = 6,
            WorkflowInfomation = 7,
        }

        /// <summary>
        /// Keys passed to the display name and icon services to fetch the per-section title,
        /// message and image for the high-end page.
        /// </summary>
        public enum ContentType
        {
            WorkFlow,
            WorkFlowSub,
            MetaData,
            MetaDataSub
        }
    }
}
