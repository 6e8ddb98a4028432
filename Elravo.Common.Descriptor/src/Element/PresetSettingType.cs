/*
 * Names preset kinds; many members alias NULL (0), IMAGE (1) or TEXT (2).
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum PresetSettingType
	{
		NULL,
		IMAGE,
		TEXT,
		UserSetting = NULL,
		ManufacturingRecommendation = 4,
		BUSINESSCARD = 5,
		COPY = NULL,
		/// <summary>
		/// Color equals IMAGE and Monochrome equals TEXT, so Color == Photo and Monochrome ==
		/// Document.
		/// </summary>
		Color = IMAGE,
		Default = NULL,
		Monochrome = TEXT,
		NORMAL = 11,
		NotSetted = NULL,
		PHOTOALBUM = 14,
		PST_OTHER = NULL,
		Selectable = IMAGE,
		User = IMAGE,
		ValueAsDefaultSetting = NULL,
		Document = TEXT,
		PST_AppDefault1 = 24,
		PST_ElravoLimited = 25,
		Photo = IMAGE,
		PrintDocument = TEXT,
		PrintPhoto = IMAGE,
		// named by the Mac front end's services (006)
		AdvancedScan = 29,
	}
}
