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
		// Named by Elravo.ADK (037/048) and not held above
		BI_BLEVEL = 4,
		NO_COMPRESS = 5,
		SG4 = 6,

	};
}
