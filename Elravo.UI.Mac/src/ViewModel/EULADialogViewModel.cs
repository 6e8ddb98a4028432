/*
 * View model for a window titled with the privacy-policy resource string. Its close command asks
 * the injected authentication service to dismiss the window.
 */
using MvvmCross.ViewModels;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.ViewModel
{
	public class EULADialogViewModel
		: MvxViewModel
	{
		ApplicationAuthenticationService service;
		
		public EULADialogViewModel(ApplicationAuthenticationService informationDialogService)
		{
			this.service = informationDialogService;

			// The improvement-program checkbox starts checked; this class only stores whatever the
			// view sets.
			this.IsApplicationImprovementProgramAgreed = true;
		}

		/// <summary>
		/// Reported as agreed in every case; there is no setter to change it.
		/// </summary>
		public bool IsEULAAgreed
		{
			get { return true; }
		}

		public bool IsApplicationImprovementProgramAgreed { get; set; }

		public string Title
		{
			get { return Strings.APP_PRIVACYPOLYCY_WINDOWTITLE; }
		}

		ElravoMvxCommand closeWindowCommand;

		public ElravoMvxCommand CloseWindowCommand
		{
			get
			{
				return this.closeWindowCommand = this.closeWindowCommand ?? new ElravoMvxCommand(() =>
				{
					this.CloseWindow();
				});
			}
		}

		void CloseWindow()
		{
			this.service.Dismiss();
		}
	}
}
