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
		TRANSFERMODE_UNKNOWN,
		// Named by Elravo.ADK (037/048) and not held above
		AsynchronousMode = 5,
		ProgressiveMode = 6,
		SemiSynchronousMode = 7,
		SynchronousMode = 8,

	}
}
