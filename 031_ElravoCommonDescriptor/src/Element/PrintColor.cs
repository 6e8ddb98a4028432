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
	}
}
