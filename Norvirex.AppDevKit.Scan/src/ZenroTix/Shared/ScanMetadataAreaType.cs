namespace ZenroTix.Shared
{
    /// <summary>
    /// Indicates the type of the metadata
    /// </summary>
    public enum ScanMetadataAreaType
    {
        /// <summary>
        /// Not Barcode read type [Can be user defined]
        /// </summary>
        BARCODE = 1,
        /// <summary>
        /// OCR Type [Can be user defined]
        /// </summary>
        OCR = 2,
        /// <summary>
        /// Type can be user defined, Barcodes are always read as LowResBarcode_small_2Sizes
        /// </summary>
        SCANBARCODE = 3,
        // Named by Elravo.ADK (037/048) and not held above
        Barcode = BARCODE,
        Character = 4,
        ZonalOcr = 5,

    }
}
