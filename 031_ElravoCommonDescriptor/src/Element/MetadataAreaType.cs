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
		MCRDBARCODE
	}
}
