// Missing classes, written from their callers (040's ExtraColorProfileService and ICCProfileHandlerForTiFF): which of the
// two extra ICC profiles a scan carries, the TIFF field types, and reading a profile out of a JPEG.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Text;

namespace Elravo.Libraries.Converter
{
    /// <summary>The extra ICC profiles a scanned image carries: the colour one (tag 0xCB21) and the mono one (0xCB20).</summary>
    public enum ICCProfileType
    {
        Color,
        Mono,
    }

    /// <summary>The TIFF field types (TIFF 6.0, types 1 to 12).</summary>
    public enum TiFFIFDDataType
    {
        BYTE = 1,
        ASCII,
        SHORT,
        LONG,
        RATIONAL,
        SBYTE,
        UNDEFINED,
        SSHORT,
        SLONG,
        SRATIONAL,
        FLOAT,
        DOUBLE,
    }

    /// <summary>
    /// A JPEG keeps the extra profiles in its Exif segment (APP1, "Exif\0\0" then a TIFF structure): the first directory's
    /// entry with the profile's tag gives the profile's length and its offset from the start of the TIFF structure. The
    /// structure is read big-endian ("MM"). A file without the segment or
    /// the entry, or whose entry points outside the segment, throws InvalidDataException.
    /// </summary>
    internal static class ICCProfileHandlerForJpeg
    {
        private static readonly byte[] ExifIdentify = Encoding.ASCII.GetBytes("Exif\0\0");

        internal static byte[] Extract(string srcPath, ICCProfileType profileType = ICCProfileType.Mono)
        {
            ushort tag = profileType == ICCProfileType.Color ? (ushort)0xCB21 : (ushort)0xCB20;
            var tiff = ReadExifTiff(File.ReadAllBytes(srcPath));
            int ifd = (int)BinaryPrimitives.ReadUInt32BigEndian(tiff.AsSpan(4));
            if (ifd < 8 || ifd + 2 > tiff.Length)
            {
                throw new InvalidDataException("Wrong Data");
            }
            int entries = BinaryPrimitives.ReadUInt16BigEndian(tiff.AsSpan(ifd));
            for (int i = 0; i < entries && ifd + 2 + (i + 1) * 12 <= tiff.Length; i++)
            {
                var entry = tiff.AsSpan(ifd + 2 + i * 12, 12);
                if (BinaryPrimitives.ReadUInt16BigEndian(entry) != tag)
                {
                    continue;
                }
                long count = BinaryPrimitives.ReadUInt32BigEndian(entry.Slice(4));
                long offset = BinaryPrimitives.ReadUInt32BigEndian(entry.Slice(8));
                if (count <= 0 || offset <= 0 || offset + count > tiff.Length)
                {
                    break;
                }
                return tiff.AsSpan((int)offset, (int)count).ToArray();
            }
            throw new InvalidDataException("Wrong Data");
        }

        /// <summary>The TIFF structure of the JPEG's Exif segment (the segments before the image data are walked).</summary>
        private static byte[] ReadExifTiff(byte[] jpeg)
        {
            int pos = 2;
            while (jpeg.Length >= 4 && jpeg[0] == 0xFF && jpeg[1] == 0xD8 && pos + 4 <= jpeg.Length && jpeg[pos] == 0xFF)
            {
                byte marker = jpeg[pos + 1];
                int length = BinaryPrimitives.ReadUInt16BigEndian(jpeg.AsSpan(pos + 2));
                if (marker == 0xDA || length < 2 || pos + 2 + length > jpeg.Length)
                {
                    break;
                }
                var payload = jpeg.AsSpan(pos + 4, length - 2);
                if (marker == 0xE1 && payload.Length > ExifIdentify.Length + 8 && payload.StartsWith(ExifIdentify))
                {
                    return payload.Slice(ExifIdentify.Length).ToArray();
                }
                pos += 2 + length;
            }
            throw new InvalidDataException("Wrong Data");
        }
    }
}
