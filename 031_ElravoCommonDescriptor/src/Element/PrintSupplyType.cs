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
		TANK
	}
}
