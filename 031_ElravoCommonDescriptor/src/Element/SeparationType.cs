namespace Elravo.Common.Descriptor.Element
{
	/// <summary>
	/// OFF is 0, so an unset value means no separation.
	/// </summary>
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
		Auto = 9,
		DOCUMENT_COUNT = 10,
		OCRTypesettingNum = 14,
		PROBLEM_PAGE = 15,
		PageCountEveryPageNo1 = 16,
		SeparateByDocument = 17,
	}
}
