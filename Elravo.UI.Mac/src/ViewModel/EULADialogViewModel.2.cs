/*
 * View model for an agreement dialog. Its close command dismisses the dialog through the
 * ApplicationAuthenticationService given to the constructor. The EULA agreement always reads true,
 * and the improvement-program agreement starts as true.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;

namespace Elravo.UI.Mac.ViewModel
{
    public class EULADialogViewModel : MvxViewModel
    {
        private ApplicationAuthenticationService service = null;

        private ElravoMvxCommand closeWindowCommand = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Elravo.UI.Mac.ViewModel.EULADialogViewModel"/> class.
        /// </summary>
        /// <param name="informationDialogService">Information dialog service.</param>
        public EULADialogViewModel(ApplicationAuthenticationService informationDialogService)
        {
            service = informationDialogService;
            // Starts checked, so the improvement program counts as agreed unless the user turns it
            // off.
            this.IsApplicationImprovementProgramAgreed = true;
        }

        public bool IsEULAAgreed
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Auto-property: setting it raises no property-changed event, so bound views do not
        /// refresh when code changes it.
        /// </summary>
        public bool IsApplicationImprovementProgramAgreed { get; set; }

        public string Title { get { return Elravo.UI.Resources.PCL.Strings.Resources.APP_PRIVACYPOLYCY_WINDOWTITLE; } }

        public ElravoMvxCommand CloseWindowCommand
        {
            get
            {
                // The command is built on first access and the same instance is returned
                // afterwards.
                return this.closeWindowCommand ?? (this.closeWindowCommand = new ElravoMvxCommand(
                    () =>
                    {
                        this.CloseWindow();
                    }));
            }
        }

        /// <summary>
        /// Closes the window.
        /// </summary>

        private void CloseWindow()
        {
            // Closing goes through the service stored in the constructor.
            service.Dismiss();
        }
    }
}
