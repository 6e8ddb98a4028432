/*
 * Names print qualities; every member has its own value from 0 to 25, so no two compare equal.
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum PrintQualityType
	{
		DRAFT_QUALITY,
		DOCUMENT_QUALITY,
		PHOTO_QUALITY,
		NORMAL_QUALITY,
		HIGH_QUALITY,
		ECO_QUALITY,
		Fast = 6,
		High = 7,
		Monochrome600 = 8,
		MonochromeHighQuality = 9,
		Normal = 10,
		PQBestPhoto = 11,
		PQStandard = 12,
		PRINT_QUALITY_FINE = 13,
		PRINT_QUALITY_HIGH = 14,
		// Named by Elravo.ADK (037/048) and not held above
		Default = 15,
		/// <summary>
		/// Draft (16) and Photo (17) are not aliases of DRAFT_QUALITY (0) and PHOTO_QUALITY (2).
		/// </summary>
		Draft = 16,
		Photo = 17,
		PresentationPhoto = 18,
		Text = 19,
		Auto = 20,
		Eco = 21,
		Fine = 22,
		Finest = 23,
		PrintQualityTypeFine = 24,
		PrintQualityTypeNormal = 25,
	}
}
