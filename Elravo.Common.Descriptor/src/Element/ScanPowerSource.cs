/*
 * Names scanner power sources; each member holds a distinct value from 1 to 13.
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum ScanPowerSource
	{
		POWER_SOURCE_UNKOWN = 1,
		POWER_SOURCE_AC,
		POWER_SOURCE_BUS_POWER,
		POWER_SOURCE_BUS_POWER_WITH_CAPACITY,
		POWER_SOURCE_BATTERY,
		POWER_SOURCE_EXT_PS2 = 6,
		POWER_SOURCE_INT_USB = 7,
		// Named by Elravo.ADK (037/048) and not held above
		ACPower = 8,
		AcPowerSource = 9,
		DrumBattery = 10,
		InternalBattery = 11,
		NonDRBattery = 12,
		OtherBattery = 13,

	}
}
