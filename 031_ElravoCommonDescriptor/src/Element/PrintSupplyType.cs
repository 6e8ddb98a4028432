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

	}
}
