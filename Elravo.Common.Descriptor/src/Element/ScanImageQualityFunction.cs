/*
 * Lists scan image-quality adjustments as integer codes; the first block is numbered implicitly
 * from 1, and the later members carry explicit values from 13 upward.
 */
namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// Starts at 1 with UNKNOWN; GAMMA is 10.
	/// </summary>
	public enum ScanImageQualityFunction
	{
		IMAGEQUALITYFUNC_UNKNOWN = 1,
		IMAGEQUALITYFUNC_ADJUST_BRIGHTNESS ,
		IMAGEQUALITYFUNC_ADJUST_CONTRAST  ,
		IMAGEQUALITYFUNC_AUTO_ADJUST_BRIGHTNESS  ,
		IMAGEQUALITYFUNC_AUTO_ADJUST_COLOR_TONE  ,
		IMAGEQUALITYFUNC_ADJUST_BLACK_AND_WHITE_THRESHOLD  ,
		IMAGEQUALITYFUNC_AUTO_ADJUST_BLACK_AND_WHITE_THRESHOLD ,
		IMAGEQUALITYFUNC_ADJUST_HIGHLIGHT  ,
		IMAGEQUALITYFUNC_ADJUST_SHADOW ,
		IMAGEQUALITYFUNC_ADJUST_GAMMA,
		/// <summary>
		/// Lighter and Darker take 11 and 12 implicitly, just below the explicit 13, so a member
		/// inserted above them would push Darker onto BlackWhiteThreshold's value.
		/// </summary>
		Lighter,
		Darker,
		BlackWhiteThreshold = 13,
		Brightness = 14,
		HighlightBalance = 15,
		ShadowBalance = 16,
		// Named by Elravo.ADK (037/048) and not held above
		Contrast = IMAGEQUALITYFUNC_ADJUST_CONTRAST,
		EdgeMode = 17,
		Electronic = 18,
		Error = 19,
		/// <summary>
		/// Gamma shares 10 with ADJUST_GAMMA, so turning 10 back into a name may give either one.
		/// </summary>
		Gamma = IMAGEQUALITYFUNC_ADJUST_GAMMA,
		Hue = 20,
		Mechanical = 21,
		Noise = 22,
		Saturation = 23,
		Threshold = 24,
		Undefined = 25,
		// Named by Elravo.ADK (037/048) and not held above
		BackgroundTone = 26,
		BackgroundToneContrast = 27,
		DeskewingOff = 28,
		EdgeEmphasisOff = 29,
		FacsimileTuning = 30,
		HalftoneDotMoire = 31,
		HalftoneLineMoire = 32,
		PaperColorSuppression = 33,
		Sharpness = 34,
		SoftTone = 35,


	}
}
