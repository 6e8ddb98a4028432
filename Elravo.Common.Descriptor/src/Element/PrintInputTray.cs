namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// DEFAULT_TRAY is 0. TRAY5 is 7 because it follows MP_TRAY and MANUAL_TRAY.
	/// </summary>
	public enum PrintInputTray
	{
		DEFAULT_TRAY,
		TRAY1,
		TRAY2,
		TRAY3,
		TRAY4,
		MP_TRAY,
		MANUAL_TRAY,
		TRAY5,
		AUTO_TRAY,
		Auto = AUTO_TRAY,
		AutoSelect = AUTO_TRAY,
		Mp = MP_TRAY,
		// Named by Elravo.ADK (037/048) and not held above
		LCC1 = 12,
		LCC2 = 13,
		LargeCapacity = 14,
		MultiPurpose = MP_TRAY,
		Tray1 = TRAY1,
		Tray2 = TRAY2,
		Tray3 = TRAY3,
		Tray4 = TRAY4,
		InputTray1 = 16,
		InputTray2 = 17,
		ManualFeedTray = 18,
		// named by the Mac front end's services (006)
		LCF_3 = 19,
	}
}
