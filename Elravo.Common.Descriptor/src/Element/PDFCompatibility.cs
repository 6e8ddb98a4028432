/*
 * Names PDF compatibility and cipher choices valued 2 to 26, not in version order: PDF15 is 2,
 * PDF10 is 7.
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum PDFCompatibility
	{
		PDF15=2,
		PDF14,
		PDF13,
		PDF12,
		PDF11,
		PDF10,
		PDFA_,
		PDF16,
		PDF17,
		PDFA2B,
		PDFA2U,
		PDFA1A,
		PDFA2A,
		PDFA3B,
		PDFA3U,
		PDFA3A,
		SecurePdf = 18,
		Cipher40Bits,
		Cipher128Bits,
		Cipher128AES,
		Cipher256AES,
		Cipher128BitsRC4_WM,
		Cipher128BitsRC4_RM,
		Cipher128BitsAES_WM,
		Cipher128BitsAES_RM,
	}
}
