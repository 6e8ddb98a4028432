namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// UNKNOWN is 4, and IMAGE at 0 is the default.
	/// </summary>
	public enum ScanSupportPushScan
	{
		PUSH_SCAN_IMAGE,
		PUSH_SCAN_OCR,
		PUSH_SCAN_EMAIL,
		PUSH_SCAN_FILE,
		PUSH_SCAN_UNKNOWN,
		FLAT,
		PUSH_SERVER,
		PUSH_CLIENT,
		PUSH_SECURE_METHOD,
		// Named by Elravo.ADK (037/048) and not held above
		PushScan,
		ScanSKeyType1,
		ScanSKeyType2,
		ScanSKeyType3,
		ScanSKeyType4,
		ScanSKeyTypeDefine,

	}
}
