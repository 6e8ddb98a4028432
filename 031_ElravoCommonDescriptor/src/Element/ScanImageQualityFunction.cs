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
		Lighter,
		Darker,
		// Named by Elravo.ADK (037/048) and not held above
		Contrast = IMAGEQUALITYFUNC_ADJUST_CONTRAST,
		EdgeMode = 13,
		Electronic = 14,
		Error = 15,
		Gamma = IMAGEQUALITYFUNC_ADJUST_GAMMA,
		Hue = 16,
		Mechanical = 17,
		Noise = 18,
		Saturation = 19,
		Threshold = 20,
		Undefined = 21,
		// Named by Elravo.ADK (037/048) and not held above
		BackgroundTone = 22,
		BackgroundToneContrast = 23,
		DeskewingOff = 24,
		EdgeEmphasisOff = 25,
		FacsimileTuning = 26,
		HalftoneDotMoire = 27,
		HalftoneLineMoire = 28,
		PaperColorSuppression = 29,
		Sharpness = 30,
		SoftTone = 31,


	}
}
