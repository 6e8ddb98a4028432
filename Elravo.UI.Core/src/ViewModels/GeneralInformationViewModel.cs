using Elravo.Common.Log;
using MvvmCross.Platform;
using System;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;
using System.Threading.Tasks;
namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// General Information View Model.
    /// </summary>
    /// <remarks>
    /// 일반 정보 뷰 모델
    /// </remarks>
    public class GeneralInformationViewModel : MvvmCross.Core.ViewModels.MvxViewModel
    {
        private IInformationDialogService informationDialogService;
        private IDisplayStringService displayStringService;
        #region Public Properties
        /// <summary>
        /// Gets the is OEM.
        /// </summary>
        /// <value>
        /// The is OEM.
        /// </value>
        /// <remarks>
        /// OEM 모델인지 여부
        /// </remarks>
        public bool IsOEM
        {
            get
            {
                // Always false, so the software update section is always displayed.
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [should not display software update].
        /// </summary>
        /// <value>
        /// <c>true</c> if [should not display software update]; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>
        /// 이 값이 true이면 버전 표시 otherwise NotVisible
        /// 결정하기 위해 사용된다.
        /// </remarks>
        public bool ShouldNotDisplaySoftwareUpdate
        {
            get
            {
                return IsOEM;
            }
        }

        /// <summary>
        /// Gets the app update view model.
        /// </summary>
        /// <value>
        /// App Update the view model.
        /// </value>
        /// <remarks>
        /// 앱 업데이트 뷰모델
        /// </remarks>
        public AppUpdateViewModel AppUpdateViewModel { get; private set; }
        #endregion

        #region ConfirmVersionCommand
        /// <summary>
        /// confirm Version Command
        /// </summary>
        private ElravoMvxCommand confirmVersionCommand;
        /// <summary>
        /// Show Software Version
        /// </summary>
        /// <value>
        /// Confirm version command
        /// </value>
        /// <remarks>
        /// 소프트웨어 버전을 보여준다.
        /// </remarks>
        public ElravoMvxCommand ConfirmVersionCommand
        {
            get
            {
                return confirmVersionCommand ?? (confirmVersionCommand = new ElravoMvxCommand(
                     async () =>
                     {
                         await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
                         ConfirmVersion();
                     }
               ));
            }
        }
        #endregion

        #region ConfirmUpdateCommand
        /// <summary>
        /// confirm Update Command
        /// </summary>
        private ElravoMvxCommand confirmUpdateCommand;
        /// <summary>
        /// Show Software Version And Update information 
        /// </summary>
        /// <value>
        /// Confirm update command
        /// </value>
        /// <remarks>
        /// 소프트웨어 버전과 업데이트 정보를 보여준다.
        /// </remarks>
        public ElravoMvxCommand ConfirmUpdateCommand
        {
            get
            {
                return confirmUpdateCommand ?? (confirmUpdateCommand = new ElravoMvxCommand(
                     async () =>
                     {
                         var handler = Mvx.Resolve<ICircleIndicatorDialogService>();
                         var displayStringService = Mvx.Resolve<IDisplayStringService>();
                         await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");

                         bool shouldUpdate = false;
                         // Runs the update check in the background while the progress indicator is
                         // shown; an exception from the check is swallowed and leaves shouldUpdate
                         // false.
                         _ = Task.Run(async () =>
                           {
                               try
                               {
                                   shouldUpdate = await AppUpdateViewModel.ShouldUpdateApp();
                               }
                               catch
                               {
                                   // Fail to get update info
                               }

                               // Dismiss must run on the UI thread because this continuation runs
                               // on a pool thread.
                               InvokeOnMainThread(() =>
                               {
                                   handler.Dismiss();
                               });
                           });


                         // Shown after the background task starts; the Dismiss posted from that
                         // task is marshalled to the UI thread and can only run once this handler
                         // yields, so Show is expected to come first.
                         handler.Show(displayStringService.GetString("APP_PROCESSING_FUNCTION"));

                         // Read right after Show without awaiting the background task, so the
                         // value reflects only what that task has written by now; the check's
                         // result may not have arrived yet, in which case the latest-version
                         // dialog is shown.
                         if (true == shouldUpdate)
                         {
                             AppUpdateViewModel.ShowUpdateConfirmMessageDialog();
                         }
                         else
                         {
                             IApplicationInformationService info = Mvx.Resolve<IApplicationInformationService>();
                             AppUpdateViewModel.ShowLatestVersionMessageDialog(info.GetVersion());
                         }
                     }
               ));
            }
        }
        #endregion

        #region ConfirmLicenseCommand
        /// <summary>
        /// confirm License Command
        /// </summary>
        private ElravoMvxCommand confirmLicenseCommand;
        /// <summary>
        /// Show Software License document
        /// </summary>
        /// <value>
        /// Confirm license command
        /// </value>
        /// <remarks>
        /// 소프트웨어 라이선스 문서를 보여준다.
        /// </remarks>
        public ElravoMvxCommand ConfirmLicenseCommand
        {
            get
            {
                return confirmLicenseCommand ?? (confirmLicenseCommand = new ElravoMvxCommand(
                     async () =>
                     {
                         await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
                         ConfirmLicense();
                     }
               ));
            }
        }
        private void ConfirmLicense()
        {
            informationDialogService.Show(InformationType.License);
        }

        private void ConfirmVersion()
        {
            informationDialogService.Show(InformationType.Version);
        }

        #endregion

        #region ConfirmPrivacyPolicyCommand

        /// <summary>
        /// confirm PrivacyPolicy Command
        /// </summary>
        private ElravoMvxCommand _confirmPrivacyPolicyCommand;

        /// <summary>
        /// Show Privacy Policy
        /// </summary>
        /// <value>
        /// Confirm PrivacyPolicy command
        /// </value>
        /// <remarks>
        /// 개인정보 보호정책을 보여준다.
        /// </remarks>
        public ElravoMvxCommand ConfirmPrivacyPolicyCommand
        {
            get
            {
                return _confirmPrivacyPolicyCommand ?? (_confirmPrivacyPolicyCommand = new ElravoMvxCommand(
                     async () =>
                     {
                         await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
                         ConfirmPrivacyPolicy();
                     }));
            }
        }

        private void ConfirmPrivacyPolicy()
        {
            informationDialogService.Show(InformationType.PrivacyPolicy);
        }

        #endregion
        #region AgreeSNSCommand

        /// <summary>
        /// Gets or sets whether the user agreed to the application improvement program.
        /// </summary>
        public bool ApplicationImprovementProgramAgreed
        {
            get
            {
                return ApplicationService.Instance.UserAgreedToApplicationImprovementProgram;
            }
            set
            {
                if (ApplicationService.Instance.UserAgreedToApplicationImprovementProgram != value)
                {
                    ApplicationService.Instance.UserAgreedToApplicationImprovementProgram = value;
                    // The platform logging permission follows the stored consent on every change,
                    // before the consent record is sent.
                    BfLogger.BDI.Resolve<BfLogger.IBfPlatformLib>().SetPermission(ApplicationService.Instance.UserAgreedToApplicationImprovementProgram);
                    // Falls back to a built-in document id format when the display string lookup
                    // returns null; an empty string from the lookup skips sending.
                    string agreeCode = displayStringService.GetString("APP_PP_DOCUMENT_ID_FORMAT") ?? "EulaPsWiniPSAppLog_1_0_0_{0}(0)";
                    if (String.IsNullOrEmpty(agreeCode) == false)
                    {
                        // Blocks the setter on the asynchronous send through Result; a failure
                        // surfaces here as an exception and the property change notification below
                        // is not raised, although the consent has already been stored.
                        var result = Mvx.Resolve<Services.ILicenseManagementSystemAccessService>().SendAsync(ApplicationService.Instance.CurrentDevice.SerialNumber,
                            "",
                            agreeCode,
                            ApplicationService.Instance.UserAgreedToApplicationImprovementProgram ? Services.LMSResult.AgreeUsePrivacyPolicy : Services.LMSResult.DisagreeUsePrivacyPolicy,
                      DateTime.UtcNow,
                 ApplicationService.Instance.CurrentDevice.ModelName,
                     "PS_WIN_iPrintAndScan").Result;
                    }

                    // Raised only after storing and sending, and only when the value actually
                    // changed.
                    RaisePropertyChanged(() => ApplicationImprovementProgramAgreed);
                }
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// GeneralInformationViewModel construction
        /// </summary>
        /// <remarks>
        /// GeneralInformationViewModel 생성자
        /// </remarks> 
        public GeneralInformationViewModel()
        {
            // Services are resolved from the MvvmCross container at construction, so they must be
            // registered before this view model is created.
            informationDialogService = Mvx.Resolve<IInformationDialogService>();
            this.AppUpdateViewModel = new AppUpdateViewModel();
            displayStringService = Mvx.Resolve<IDisplayStringService>();

        }
        #endregion

    }
}
