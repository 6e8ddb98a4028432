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
		Auto = 9,
		AutoSelect = 10,
		Mp = 11,
	}
}
