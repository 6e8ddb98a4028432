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
		// Named by Elravo.ADK (037/048) and not held above
		AutoCoated = 8,
		AutoHeavy = 9,
		AutoLight = 10,
		AutoPlain = 11,
		AutoRegular = 12,
		AutoSelect = 13,

	}
}
