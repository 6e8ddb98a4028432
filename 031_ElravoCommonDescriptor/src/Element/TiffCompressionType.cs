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
		Binary
	};
}
