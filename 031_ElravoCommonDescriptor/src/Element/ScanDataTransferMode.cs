namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// Starts at 1, and UNKNOWN is last at 4.
	/// </summary>
	public enum ScanDataTransferMode
	{
		TRANSFERMODE_NATIVE = 1,
		TRANSFERMODE_MEMORY,
		TRANSFERMODE_FILE,
		TRANSFERMODE_UNKNOWN
	}
}
