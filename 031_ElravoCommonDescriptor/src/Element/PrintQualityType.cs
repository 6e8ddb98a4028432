namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// DRAFT_QUALITY is 0; the values are not in quality order.
	/// </summary>
	public enum PrintQualityType
	{
		DRAFT_QUALITY,
		DOCUMENT_QUALITY,
		PHOTO_QUALITY,
		NORMAL_QUALITY,
		HIGH_QUALITY,
		ECO_QUALITY,
		// Named by Elravo.ADK (037/048) and not held above
		Default = 6,
		Draft = 7,
		Normal = 8,
		Photo = 9,
		PresentationPhoto = 10,
		Text = 11,

	}
}
