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
		FLAT = PUSH_SCAN_IMAGE,
		PUSH_SERVER = PUSH_SCAN_OCR,
		PUSH_CLIENT = PUSH_SCAN_EMAIL,
		PUSH_SECURE_METHOD = PUSH_SCAN_FILE,
		// Named by Elravo.ADK (037/048) and not held above
		PushScan = 9,
		ScanSKeyType1 = PUSH_SCAN_IMAGE,
		ScanSKeyType2 = PUSH_SCAN_OCR,
		ScanSKeyType3 = PUSH_SCAN_EMAIL,
		ScanSKeyType4 = PUSH_SCAN_FILE,
		ScanSKeyTypeDefine = PUSH_SCAN_UNKNOWN,
		EMail = PUSH_SCAN_EMAIL,
		Image = PUSH_SCAN_IMAGE,
		Ocr = PUSH_SCAN_OCR,
		Pc = PUSH_SCAN_FILE,
	}
}
