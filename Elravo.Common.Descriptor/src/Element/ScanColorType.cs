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
		Binary = COLORTYPE_BLACK_AND_WHITE,
		BinaryA = 7,
		COLOR = 14,
		Color = COLORTYPE_COLOR,
		GRAY = 8,
		Gray = COLORTYPE_GRAY,
		Halftone = COLORTYPE_GRAY,
		KCMY2 = 11,
		KRS = 12,
		Undefine = 13,
		Auto = COLORTYPE_AUTO,
		AutoColor = COLORTYPE_AUTO,
		AutoDetection = COLORTYPE_AUTO,
		AutoGray = 19,
		Black = COLORTYPE_BLACK_AND_WHITE,
		BlackAndWhite = COLORTYPE_BLACK_AND_WHITE,
		BlackWhite = COLORTYPE_BLACK_AND_WHITE,
		ColorToGray = COLORTYPE_TRUE_GRAY,
		Dither = COLORTYPE_GRAY,
		Full = COLORTYPE_COLOR,
		Grayscale = COLORTYPE_GRAY,
		HalfTone = COLORTYPE_TRUE_GRAY,
		Line = COLORTYPE_BLACK_AND_WHITE,
		Lineart = 28,
		// Named by the Mac app (006) and not held above
		Ncs = 29,
		// named by the Mac front end's services (006)
		Other = 30,
	}
}
