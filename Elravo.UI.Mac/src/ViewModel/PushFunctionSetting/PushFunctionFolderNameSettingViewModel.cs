/*
 * This wizard page lets the user pick the folder that scans are saved to, then prepares the
 * device's push function and moves on. The directory picker writes DestinationDirectory, and the
 * two view-bound properties are derived from it. "Next" runs Regist. Regist stores the path on the
 * shared wizard service. For network devices, or devices that support button registration, it
 * awaits InitializePushFunction on a background task while an indicator is shown. It then calls
 * NextPage, which picks the following page from the device's capabilities.
 */
using MvvmCross;
using MvvmCross.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.ViewModels.PushFunctionSetting;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.ViewModel.PushFunctionSetting
{
    public class PushFunctionFolderNameSettingViewModel : MvxViewModel, PushFunctionWizardPageBase
    {
        private DeviceContext context = default;
        private readonly PushFunctionSettingWizardService wizardService = default;
        private ErrorDialogManager errorDialogManager = default;

        /// <summary>
        /// The constructor gives this a directory object, so it is never null on a fresh instance.
        /// The getters below can read its Path without a null check.
        /// </summary>
        private IDirectory destinationDirectory;

        private ElravoMvxCommand selectFolderButtonCommand;
        private ElravoMvxCommand nextButtonCommand;

        public string DirectoryImagePath
        {
            get
            {
                // With no folder chosen yet, the view gets the bundle's resource folder instead of
                // an empty path.
                return IsSetDestinationDirectoryPath ? DestinationDirectory.Path : BundleResourceUtils.ResourcePath();
            }
        }

        public bool IsSetDestinationDirectoryPath
        {
            get
            {
                return !string.IsNullOrEmpty(DestinationDirectory.Path);
            }
        }

        public IDirectory DestinationDirectory
        {
            get
            {
                return this.destinationDirectory;
            }
            set
            {
                // The guard only skips notifications when the same reference is assigned again.
                // Both derived properties are raised too, because each reads
                // DestinationDirectory.Path.
                if (destinationDirectory != value)
                {
                    this.destinationDirectory = value;
                    RaisePropertyChanged(() => DestinationDirectory);
                    RaisePropertyChanged(() => DirectoryImagePath);
                    RaisePropertyChanged(() => IsSetDestinationDirectoryPath);
                }
            }
        }

        public ElravoMvxCommand SelectFolderButtonCommand
        {
            get
            {
                return selectFolderButtonCommand ?? (selectFolderButtonCommand = new ElravoMvxCommand(() =>
                {
                    ExternalFileOpenService service = new ExternalFileOpenService();
                    // The picker opens at the current path.
                    FileSystemResult<IDirectory> dirPathResult = service.GetSelectDirectory(DestinationDirectory.Path);
                    if (dirPathResult.Error == FileSystemError.Success)
                    {
                        // A successful result with no value leaves the current directory
                        // unchanged.
                        if (dirPathResult.Value != null)
                        {
                            DestinationDirectory = dirPathResult.Value;
                        }
                    }
                    else
                    {
                        // One error dialog manager is created on first failure and reused for
                        // later ones.
                        errorDialogManager = errorDialogManager ?? new ErrorDialogManager();
                        errorDialogManager.ShowReadError(dirPathResult.Error);
                    }
                }));
            }
        }

        public ElravoMvxCommand NextButtonCommand
        {
            get
            {
                return nextButtonCommand ?? (nextButtonCommand = new ElravoMvxCommand(Regist));
            }
        }

        /// <summary>
        /// Devices that support button registration leave this wizard. USB devices get the
        /// web-settings guidance page in a new wizard window. Other connections open the
        /// button-registration dialog service. All remaining devices just advance the wizard.
        /// </summary>
        public void NextPage()
        {
            if (context.DeviceInfoCapability.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.BUTTONREGISTRATION))
            {
                wizardService.Dismiss();
                if (context.DeviceInfoCapability.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.USB)
                {
                    wizardService.Show(context, Strings.INF_RECOMMENDED_INFORMATION_WINDOWTITLE, new ButtonRegistrationEWSGuidanceDialogViewModel(wizardService, context));
                }
                else
                {
                    Mvx.IoCProvider.Resolve<IButtonRegistrationViewDialogService>().Show(context);
                }
            }
            else
            {
                wizardService.NextPage(null);
            }
        }

        public ElravoMvxCommand CancelButtonCommand
        {
            get
            {
                // A new command object is built on every read.
                return new ElravoMvxCommand(wizardService.Dismiss);
            }
        }

        public PushFunctionFolderNameSettingViewModel(PushFunctionSettingWizardService wizardService, DeviceContext context)
        {
            this.wizardService = wizardService;
            this.context = context;

            // The directory starts out built from a null URL, not as a null reference.
            destinationDirectory = new Services.DirectoryImpl((NSUrl)null);
        }

        private void Regist()
        {
            // This must be stored first, because the success path below reads SaveDirectoryPath
            // back from the wizard service to build the workflow.
            wizardService.SaveDirectoryPath = DestinationDirectory.Path;
            bool isButtonRegistration = context.DeviceInfoCapability.SupportedFunctionsList.Contains(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.BUTTONREGISTRATION);

            // A USB device without button registration skips initialization entirely and goes
            // straight to NextPage on the main thread.
            if (context.DeviceInfoCapability.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.Network || isButtonRegistration)
            {
                ICircleIndicatorDialogService circleIndicatorDialogService = Mvx.IoCProvider.Resolve<ICircleIndicatorDialogService>();

                // The task is started but not awaited, so Regist returns at once. The indicator
                // shown below stays up until one of the result branches dismisses it on the main
                // thread.
                _ = Task.Run(async () =>
                {
                    PushFunctionSettingWizardService.InitializePushFunctionResult resultInit = await wizardService.InitializePushFunction(PushScanSetupService.DefaultDisplayPCName);
                    switch (resultInit)
                    {
                        case PushFunctionSettingWizardService.InitializePushFunctionResult.Success:
                            InvokeOnMainThread(() =>
                            {
                                if (isButtonRegistration)
                                {
                                    // After initialization succeeds, a default FILE scan-key
                                    // workflow pointing at the saved folder is created, then the
                                    // page advances.
                                    PushScanService pushScanService = new PushScanService(context.DeviceInfoCapability.UniqueId, Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType.FILE);
                                    pushScanService.CreateDefaultButtonRegistrationWorkflow(context.DeviceInfoCapability, wizardService.SaveDirectoryPath);
                                }

                                circleIndicatorDialogService.Dismiss();
                                NextPage();
                            }, true);
                            break;
                        case PushFunctionSettingWizardService.InitializePushFunctionResult.SaveBookmarkError:
                            InvokeOnMainThread(() =>
                            {
                                circleIndicatorDialogService.Dismiss();
                                var errorInfo = new ErrorInfo(Strings.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE, Strings.APP_GENERIC_FILE_OPEN_ERROR_TITLE);
                                new ErrorDialogManager().ShowError(errorInfo);
                            }, true);
                            break;

                        // Any other result only closes the indicator. The user stays on this page
                        // with no message.
                        default:
                            InvokeOnMainThread(() =>
                            {
                                circleIndicatorDialogService.Dismiss();
                            }, true);
                            break;
                    }
                });
                circleIndicatorDialogService.Show(Strings.DEV_SETUP_DEVICE_MESSAGE);
            }
            else
            {
                InvokeOnMainThread(NextPage, true);
            }
        }
    }
}
