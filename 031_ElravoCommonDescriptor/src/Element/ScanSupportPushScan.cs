namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// UNKNOWN is last at 4, and IMAGE at 0 is the default.
	/// </summary>
	public enum ScanSupportPushScan
	{
		PUSH_SCAN_IMAGE,
		PUSH_SCAN_OCR,
		PUSH_SCAN_EMAIL,
		PUSH_SCAN_FILE,
		PUSH_SCAN_UNKNOWN
	}
}
