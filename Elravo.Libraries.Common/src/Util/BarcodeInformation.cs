/*
 * Plain holder for one barcode's type, value, position and size.
 */
namespace Elravo.Libraries.Common.Util
{
	public class BarcodeInformation
	{
		public string BarcodeType { get; set; }

		public string Value { get; set; }

		public int Top { get; set; }

		public int Left { get; set; }

		public int Height { get; set; }

		public int Width { get; set; }
	}
}
