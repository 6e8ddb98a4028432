using Elravo.Common.Descriptor.Application;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Elravo System app control panel command line setting dialog view model.
    /// </summary>
    /// <remarks>
    /// Elravo system api 앱 컨트롤 패널 명령어 설정 다이얼로그 뷰모델
    /// </remarks>
    public class OpenAppCommandLineSettingDialogViewModel : MvvmCross.Core.ViewModels.MvxViewModel
    {
        #region Private Fields
        /// <summary>
        /// The dialog service. 
        /// </summary>
        private IOpenAppCommandLineSettingDialogService dialogService;
        /// <summary>
        /// Passed back unchanged to the listener on OK so the caller knows which application the
        /// command line belongs to.
        /// </summary>
        private ExternalAppInfo externalAppInfo;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the command line.
        /// </summary>
        /// <value>
        /// The command line.
        /// </value>
        private string commandLine;
        public string CommandLine
        {
            get
            {
                return commandLine;
            }
            set
            {
                // The equality check keeps the constructor's initial assignment and repeated
                // identical input from raising change notifications and refreshing the OK button
                // state needlessly.
                if (commandLine != value)
                {
                    commandLine = value;
                    RaisePropertyChanged(() => CommandLine);
                    // OK is enabled only for a non-empty command line, so each change must
                    // re-query CanExecute or the button keeps its old state.
                    OkCommand.RaiseCanExecuteChanged();
                }
            }
        }


        #region OkCommand
        /// <summary>
        /// ok command
        /// </summary>
        private ElravoMvxCommand okCommand;
        /// <summary>
        /// Gets the ok command.
        /// </summary>
        /// <value>
        /// The ok command.
        /// </value>
        public ElravoMvxCommand OkCommand
        {
            get
            {
                return okCommand ?? (okCommand = new ElravoMvxCommand(
                    () =>
                    {
                        // On a conflict the dialog stays open and the listener is not called, so
                        // the user can correct the text.
                        if(CheckCommandLine())
                        {
                            this.dialogService.GetListener().CommandLineSettingFinished(this.dialogService, externalAppInfo, CommandLine);
                        }
                    },
                    () => !string.IsNullOrEmpty(CommandLine)));
            }
        }
        #endregion OkCommand

        /// <summary>
        /// A command line may hold the single-file variable or the multi-file variable, never both;
        /// either alone, or neither, passes.
        /// </summary>
        private bool CheckCommandLine()
        {
            // Plain substring match, so a variable is counted even if it appears inside other
            // text; CommandLine is non-empty here because OK cannot execute otherwise.
            if(CommandLine.Contains(OpenByApplicationExecutor.PREDEFINED_ID_FILE) && CommandLine.Contains(OpenByApplicationExecutor.PREDEFINED_ID_MULTIFILE))
            {
                ShowSubstitutionVariableNotAvaiableAtTheSameTimeError();
                return false;
            }
            return true;
        }

        private void ShowSubstitutionVariableNotAvaiableAtTheSameTimeError()
        {
            var dialogManager = new ErrorDialogManager();
            dialogManager.ShowError("Error", "Substitution variables can not be used at the same time.");
        }

        #region CancelCommand
        /// <summary>
        /// cancel command
        /// </summary>
        private ElravoMvxCommand cancelCommand;
        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        ///
        /// <value>
        /// The cancel command.
        /// </value>
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(
                    () =>
                    {
                        this.dialogService.GetListener().CommandLineSettingCanceled(this.dialogService);
                    }));
            }
        }
        #endregion CancelCommand
        #endregion Public Properties

        #region Constructors
        /// <summary>
        /// Open app command line dialog view model.
        /// </summary>
        /// <param name="service">The dialog service.</param>
        /// <param name="externalAppInfo">The external app information.</param>
        /// <param name="commandLine">Command line.</param>
        /// <remarks>
        /// Elravo system app api app 명령어 설정 다이얼로그 뷰모델 생성 메서드
        /// </remarks> 
        public OpenAppCommandLineSettingDialogViewModel(IOpenAppCommandLineSettingDialogService service, ExternalAppInfo externalAppInfo, string commandLine)
        {
            this.dialogService = service;
            this.externalAppInfo = externalAppInfo;
            // Assigned through the property, which touches OkCommand; the command is created
            // lazily there, so order relative to dialogService does not matter.
            this.CommandLine = commandLine;
        }
        #endregion Constructors
    }
}
