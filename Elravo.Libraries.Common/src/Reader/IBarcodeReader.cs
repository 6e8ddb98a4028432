/*
 * Reads barcode information synchronously from the given reading parameters.
 */
using Elravo.Common.Descriptor.Reader;

namespace Elravo.Libraries.Common.Reader
{
    public interface IBarcodeReader
    {
        BarcodeInfo Read(BarcodeReadingParam param);
    }
}
