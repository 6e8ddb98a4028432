namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// BLACK_AND_WHITE is 0 and AUTO is 4.
	/// </summary>
	public enum ScanColorType
	{
		COLORTYPE_BLACK_AND_WHITE,
		COLORTYPE_GRAY,
		COLORTYPE_TRUE_GRAY,
		COLORTYPE_COLOR,
		COLORTYPE_AUTO,
		// Named by Elravo.ADK (037/048) and not held above
		AUTODETECT = 5,
		Binary = 6,
		BinaryA = 7,
		COLOR = 14,
		Color = 15,
		GRAY = 8,
		Gray = 9,
		Halftone = 10,
		KCMY2 = 11,
		KRS = 12,
		Undefine = 13,

	}
}
