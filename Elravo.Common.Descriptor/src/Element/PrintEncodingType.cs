/*
 * Names print encodings, counted from POST_SCRIPT at 0.
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum PrintEncodingType
	{
		POST_SCRIPT,
		BR_GENERIC,
		PCL_BASE_MONOCHROME_LASER_SPECIFIC,
		INKJET_MODEL_SPECIFIC,
		PWG_RASTER,
		AUTO,
		// Named by Elravo.ADK (037/048) and not held above
		MultiPage = 6,
		MultiPageCollect = 7,
		MultiPageCollectUnification = 8,
		MultiPageUnification = 9,
		/// <summary>
		/// SinglePage aliases AUTO, so both are 5.
		/// </summary>
		SinglePage = AUTO,
		SinglePageUnification = 11,

	}
}
