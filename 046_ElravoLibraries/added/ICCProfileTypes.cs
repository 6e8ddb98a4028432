// Missing types: which embedded colour profile ICCProfileHandlerForTiFF extracts, and the TIFF field types it sizes
// (numbered as TIFF 6.0 writes them, since it casts the type word it reads from the file).
namespace Elravo.Libraries.Converter
{
    public enum ICCProfileType
    {
        Mono,
        Color,
    }

    public enum TiFFIFDDataType
    {
        BYTE = 1,
        ASCII = 2,
        SHORT = 3,
        LONG = 4,
        RATIONAL = 5,
        SBYTE = 6,
        UNDEFINED = 7,
        SSHORT = 8,
        SLONG = 9,
        SRATIONAL = 10,
        FLOAT = 11,
        DOUBLE = 12,
    }
}
