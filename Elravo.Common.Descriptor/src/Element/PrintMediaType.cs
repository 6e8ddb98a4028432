namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// Explicitly 0 for plain paper, so the remaining members run from 1 to 7.
	/// </summary>
	public enum PrintMediaType
	{
		PLAIN_PAPER =0,
		INKJET_PAPER, 
		GLOSSY_PAPER, 
		BR_PHOTO_PAPER, 
		ENVELOPE, 
		PRINTALBE_LABEL,
		MediaWeightType_WeakestLow,
		MediaWeightType_WeakestHigh,
		CdR = 8,
		MediaNone = 9,
		MediaPhoto = 10,
		PhotoPaperGlossy = 11,
		PhotoPaperMatte = 12,
		Plain = 13,
		Unknown = 14,
		// Named by Elravo.ADK (037/048) and not held above
		AutoCoated = 15,
		AutoHeavy = 16,
		AutoLight = 17,
		AutoPlain = Unknown,
		AutoRegular = 19,
		AutoSelect = 20,
		Glossy = 21,
		Inkjet = 22,
		PrintMediaTypeGlossy = 23,
		PrintMediaTypeInkJet = 24,
		PrintMediaTypePlainPaper = 25,
		// Named by the Windows app's default-setting table (033 ChangeDefaultService)
		GlossyPaper = GLOSSY_PAPER,
		Auto = AutoSelect,
	}
}
