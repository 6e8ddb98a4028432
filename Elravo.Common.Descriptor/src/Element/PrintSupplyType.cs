namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// UNKNOWN is -1, which makes CARTRIDGE 0 and the default.
	/// </summary>
	public enum PrintSupplyType
	{
		UNKNOWN=-1,
		CARTRIDGE,
		SIMPLECARTRIDGE,
		TANK,
		// Named by Elravo.ADK (037/048) and not held above
		None = 3,
		OneSided = 4,
		Staple = 5,
		Unknown = UNKNOWN,
		// Named by the notifier (019)
		ONLY_BLACK_PRINTING = 6,
		ONLY_BLACK_PRINTING_TANK = 7,

	}
}
