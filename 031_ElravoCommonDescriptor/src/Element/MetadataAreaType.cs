namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// Starts at 1, so 0 names no member.
	/// </summary>
	public enum MetadataAreaType
	{
		BARCODE=1,
		OCR,
		SCANBARCODE,
		// Named by Elravo.ADK (037/048) and not held above
		Barcode = 4,
		RegistedBarcode = 5,
		ZonalOcr = 6,

	}
}
