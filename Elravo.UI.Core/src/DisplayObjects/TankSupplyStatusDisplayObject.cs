/*
 * Holds the texts and the LED-picture flag that a status view shows for tank supply. SetUstatus
 * maps a status string either to the blink-LED message with the picture shown or to a general
 * message with the picture hidden. The web link text is set once, at construction.
 */
namespace Elravo.UI.Core.DisplayObjects
{
	using MvvmCross.Core.ViewModels;
	using MvvmCross.Platform;

	using Elravo.UI.Core.Services;

	public class TankSupplyStatusDisplayObject : MvxNotifyPropertyChanged
	{
		private const string HtBlinkLed = "70068";

		/// <summary>
		/// This starts empty, so a first call with an empty string returns early and
		/// TankDescription stays null.
		/// </summary>
		private string _uStatus = string.Empty;
		private string _tankSupplyWebLinkDescription;
		private string _tankDescription;
		private bool _showBlinkLedPicture;

		public string TankSupplyWebLinkDescription
		{
			get { return _tankSupplyWebLinkDescription; }
			set { _tankSupplyWebLinkDescription = value; RaisePropertyChanged(() => TankSupplyWebLinkDescription); }
		}

		public string TankDescription
		{
			get { return _tankDescription; }
			set { _tankDescription = value; RaisePropertyChanged(() => TankDescription); }
		}

		public bool ShowBlinkLedPicture
		{
			get { return _showBlinkLedPicture; }
			set { _showBlinkLedPicture = value; RaisePropertyChanged(() => ShowBlinkLedPicture); }
		}

		public TankSupplyStatusDisplayObject()
		{
			var displayStringService = Mvx.Resolve<IDisplayStringService>();
			TankSupplyWebLinkDescription = displayStringService.GetString("INF_BROTHERSTATUSMONITOR_WEBSITE_GENUINE_MESSAGE");
		}

		public void SetUstatus(string ustatus)
		{
			// Repeating the current status raises no property changes.
			if (_uStatus == ustatus)
			{
				return;
			}

			var displayStringService = Mvx.Resolve<IDisplayStringService>();

			_uStatus = ustatus;

			// Only this exact code shows the picture. Every other status, null included, falls
			// through to the general message below.
			if (_uStatus == HtBlinkLed)
			{
				ShowBlinkLedPicture = true;
				TankDescription = displayStringService.GetString("INF_BROTHERSTATUSMONITOR_HT_BLINK_LED_MESSAGE");
				return;
			}

			ShowBlinkLedPicture = false;
			TankDescription = displayStringService.GetString("INF_BROTHERSTATUSMONITOR_DIALOG_INNOBELLA_MESSAGE");
		}
	}
}
