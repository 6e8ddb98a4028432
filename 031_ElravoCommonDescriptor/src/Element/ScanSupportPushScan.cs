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
		PushScan = 9,
		ScanSKeyType1 = 10,
		ScanSKeyType2 = 11,
		ScanSKeyType3 = 12,
		ScanSKeyType4 = 13,
		ScanSKeyTypeDefine = 14,
		EMail = 15,
		Image = 16,
		Ocr = 17,
		Pc = 18,
	}
}
