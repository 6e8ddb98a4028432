namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// BLACK_AND_WHITE is 0 and is the default.
	/// </summary>
	public enum PrintColor
	{
		BLACK_AND_WHITE,
		ERROR_DIFFUSION,
		GRAY_SCALE,
		FULL_COLOR,
		// Named by Elravo.ADK (037/048) and not held above
		AutoSelect = 4,
		ColorOff = 5,
		ColorOn = 6,
		GrayScale = GRAY_SCALE,

	}
}
