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
		ColorMonochromeMix = 4,
		Mono = 5,
		Monochrome = 6,
		// Named by Elravo.ADK (037/048) and not held above
		AutoSelect = 7,
		ColorOff = Monochrome,
		ColorOn = FULL_COLOR,
		GrayScale = GRAY_SCALE,
		Color = 10,
		// Named by the Windows app's default-setting table (033 ChangeDefaultService)
		MonoChrome = Monochrome,
		Auto = AutoSelect,
	}
}
