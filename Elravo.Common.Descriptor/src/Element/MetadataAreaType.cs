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
		QR_CODE = 4,
		MCRDBARCODE,
		// Named by Elravo.ADK (037/048) and not held above
		Barcode = 6,
		RegistedBarcode = 7,
		ZonalOcr = 8,

	}
}
