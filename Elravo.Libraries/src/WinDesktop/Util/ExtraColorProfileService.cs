/*
 * Reads two extra color profiles, one for mono and one for color, stored under metadata tags 52000
 * and 52001 of a JPEG or TIFF file. Get picks a reader by the detected file type. Both readers
 * decode the file with WPF's BitmapDecoder and query the first frame's metadata for both tags.
 * They then wrap the two byte arrays in an ExtraColorProfile. The JPEG reader looks inside the
 * EXIF block of the APP1 segment, the TIFF reader in the image file directory itself. Any
 * exception while opening or decoding, and any other file type, yields null.
 */
using Elravo.Libraries.Converter;
using ImageFileTypeChecker = Elravo.Libraries.Converter.ImageFileTypeChecker;
using Elravo.Common.Descriptor.Element;
using Aspose.Imaging.FileFormats.Tiff;
using Aspose.Imaging;
using System;
using System.IO;
using System.Windows.Media.Imaging;
using Elravo.Libraries.Common.Util;
using Norvirex;
using Elravo.Common.DI;
using BitmapFrame = System.Windows.Media.Imaging.BitmapFrame;
using Elravo.Libraries.WinDesktop.Util;

namespace Elravo.Libraries.WinDesktop.Util
{
    public class ExtraColorProfileService
    {
        /// <summary>
        /// The query strings below repeat these numbers as literals, so changing a tag value here
        /// does not change which tag is read.
        /// </summary>
        public static readonly ushort MonoColorProfileTag = 52000;
        public static readonly ushort ColorColorProfileTag = 52001;
        
        /// <summary>
        /// The WIC query path goes from the APP1 segment to its IFD, then to the EXIF sub-IFD, then
        /// to the tag with that unsigned short id.
        /// </summary>
        public static readonly string MonoColorProfileQueryForJpeg = "/app1/ifd/exif/{ushort=52000}";
        public static readonly string ColorColorProfileQueryForJpeg = "/app1/ifd/exif/{ushort=52001}";

        public ExtraColorProfile Get(string path)
        {
            switch (ImageFileTypeChecker.GetImageFileType(path))
            {
                case ImageFileType.JPG:
                    return GetFromJpeg(path);
                case ImageFileType.TIFF:
                    return GetFromTiff(path);
                default:
                    return null;
            }
        }

        ExtraColorProfile GetFromJpeg(string path)
        {
            try
            {
                using (var paperImageFileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // IgnoreColorProfile keeps the decoder from applying the embedded profile.
                    // With BitmapCacheOption.None, data is read from the open stream, so the
                    // metadata queries must run inside the using block.
                    var decoder = BitmapDecoder.Create(paperImageFileStream, BitmapCreateOptions.PreservePixelFormat | BitmapCreateOptions.IgnoreColorProfile, BitmapCacheOption.None);
                    if (decoder.Frames[0] != null || decoder.Frames[0].Metadata != null)
                    {
                        // GetQuery yields null for an absent tag, so either array may be null. A
                        // tag holding something other than a byte array makes the cast throw,
                        // which the catch turns into null.
                        var monoColorProfile = (byte[])(decoder.Frames[0].Metadata as BitmapMetadata).GetQuery(MonoColorProfileQueryForJpeg);
                        var colorColorProfile = (byte[])(decoder.Frames[0].Metadata as BitmapMetadata).GetQuery(ColorColorProfileQueryForJpeg);
                        return new ExtraColorProfile(monoColorProfile, colorColorProfile);
                    }
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        ExtraColorProfile GetFromTiff(string path)
        {
            try
            {
                using (var paperImageFileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    var decoder = BitmapDecoder.Create(paperImageFileStream, BitmapCreateOptions.PreservePixelFormat | BitmapCreateOptions.IgnoreColorProfile, BitmapCacheOption.None);
                    if ((decoder.Frames[0] != null || decoder.Frames[0].Metadata != null))
                    {
                        // TIFF tags sit directly in the image file directory, so the path has no
                        // APP1 or EXIF steps.
                        var monoColorProfile = (byte[])(decoder.Frames[0].Metadata as BitmapMetadata).GetQuery("/ifd/{ushort=52000}");
                        var colorColorProfile = (byte[])(decoder.Frames[0].Metadata as BitmapMetadata).GetQuery("/ifd/{ushort=52001}");
                        return new ExtraColorProfile(monoColorProfile, colorColorProfile);
                    }
                }
                // Null here means the first frame gave no metadata to read, the same outcome as a
                // failed decode.
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
