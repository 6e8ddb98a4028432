/*
 * Names barcode symbologies counted from UNKNOWN_TYPE at 0; NONE at 14 follows ITF (13).
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum MetadataBarcodeType
	{
     UNKNOWN_TYPE,
     CODE39,
     CODE128,	
     CODABAR,	
     UPC_E,
     EAN13_JAN13,
     QRCODE,
     PDF417,
     GS1_128,
     UPC_A,
     EAN8_JAN8,
     CODE93,
     DATAMATRIX,
     ITF,
     NONE = 14,
	}
}
