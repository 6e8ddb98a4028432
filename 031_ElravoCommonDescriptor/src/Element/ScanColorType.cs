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
		AUTODETECT,
		Binary,
		BinaryA,
		COLOR = COLORTYPE_COLOR,
		Color = COLORTYPE_COLOR,
		GRAY,
		Gray,
		Halftone,
		KCMY2,
		KRS,
		Undefine,

	}
}
