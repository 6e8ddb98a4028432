namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// Starts at 1 with the unknown member.
	/// </summary>
	public enum ScanPowerSource
	{
		POWER_SOURCE_UNKOWN = 1,
		POWER_SOURCE_AC,
		POWER_SOURCE_BUS_POWER,
		POWER_SOURCE_BUS_POWER_WITH_CAPACITY,
		POWER_SOURCE_BATTERY,
		// Named by Elravo.ADK (037/048) and not held above
		ACPower = 7,
		AcPowerSource = 6,
		DrumBattery = 8,
		InternalBattery = 9,
		NonDRBattery = 10,
		OtherBattery = 11,

	}
}
