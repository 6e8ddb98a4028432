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
		ACPower = POWER_SOURCE_BUS_POWER,
		AcPowerSource = 6,
		DrumBattery = POWER_SOURCE_BATTERY,
		InternalBattery = POWER_SOURCE_BATTERY,
		NonDRBattery = POWER_SOURCE_BATTERY,
		OtherBattery = POWER_SOURCE_BATTERY,

	}
}
