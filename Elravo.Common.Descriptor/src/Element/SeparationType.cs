/*
 * Names page separation modes 0 to 8; the later members alias BLANK_PAGE, PAGE_NUMBER or
 * SPLIT_ZONAL_OCR.
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum SeparationType
	{
		OFF,
		BLANK_PAGE,
		PAGE_NUMBER,
		SPLIT_ZONAL_OCR,
		SPLIT_BARCODE,
		PhotoAndDocument,
		DocumentOnly,
		PerDocument,
		PerSheet,
		Auto = BLANK_PAGE,
		DOCUMENT_COUNT = PAGE_NUMBER,
		OCRTypesettingNum = SPLIT_ZONAL_OCR,
		PROBLEM_PAGE = BLANK_PAGE,
		PageCountEveryPageNo1 = PAGE_NUMBER,
		SeparateByDocument = PAGE_NUMBER,
	}
}
