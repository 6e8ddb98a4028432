namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// LZW is 0 and is the default.
    /// </summary>
    public enum TiffCompressionType
	{
		LZW,
		G3,
		G4,
		TIFF_COMPRESSION_NONE,
		Packbits = 4,
		Binary,
		// Named by Elravo.ADK (037/048) and not held above
		BI_BLEVEL = 6,
		SG4 = 8,
	};
}
