namespace Elravo.Libraries.Windows.Converter;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;

using Image = System.Drawing.Image;

/// <summary>
/// Definition of a class that converts the format of the image file and saves it.
/// It also changes the image file size.
/// </summary>
public class FileFormatConverter : IFileFormatConverter
{
    /// <summary>
    /// Keys are lowercase because GetImageFormat lowercases the extension first; other formats
    /// count as unsupported.
    /// </summary>
    private static Dictionary<string, ImageFormat> formatTypeDic = new Dictionary<string, ImageFormat>
    {
        { ".png", ImageFormat.Png },
        { ".jpeg", ImageFormat.Jpeg },
        { ".jpg", ImageFormat.Jpeg }
    };

    /// <summary>
    /// Enum of image file format.
    /// </summary>
    public enum FormatType
    {
        /// <summary>
        /// PNG.
        /// </summary>
        PNG,

        /// <summary>
        /// JPEG.
        /// </summary>
        JPEG
    }

    /// <inheritdoc />
    public async Task<string> ConvertFormat(string src, string dst, long quality = 100)
    {
        // The order of checks is source exists, quality in range, not the same path, then
        // supported extensions.
        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter, string.Empty, LogTypeGroup.Image, null, LogOutput.ObjectContainer(src, dst, quality));

        // Check if the format conversion source file exists
        if (!File.Exists(src))
        {
            // src and dst are compared as plain strings, so two spellings of one path pass this
            // check.
            throw new ElravoCoreException(MinorCode.NotExist);
        }

        // Check quality value
        if (quality < 0 || quality > 100)
        {
            throw new ElravoCoreException(MinorCode.InvalidParam);
        }

        ImageFormat srcFormatType;
        ImageFormat dstFormatType;

        // Check file name
        try
        {
            // if src and dst pointed to the same file, we cannot do conversion
            if (src == dst)
            {
                throw new ElravoCoreException(MinorCode.FileAlreadyExist);
            }

            // Delete the duplicate file name if found
            if (File.Exists(dst))
            {
                // An existing dst is deleted before the formats are checked, so an unsupported
                // destination still loses its old file.
                File.Delete(dst);
            }
            else if (Directory.Exists(Path.GetDirectoryName(dst)) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dst));
            }

            // Apply the file format defined when saving the file name
            srcFormatType = GetImageFormat(src);
            dstFormatType = GetImageFormat(dst);

            // Compare format type. If unsupport format then error
            if (srcFormatType == null || dstFormatType == null)
            {
                // Unsupported formats reuse the Duplicated error code.
                throw new ElravoCoreException(MinorCode.FileAlreadyExist);
            }
        }
        catch
        {
            throw;
        }

        // Perform format conversion
        string dstStr = await Task.Run(() =>
        {
            // ImageFormat values from the dictionary are shared instances, so jpg to jpeg is a
            // plain copy and quality is ignored there.
            if (srcFormatType != dstFormatType)
            {
                using (EncoderParameters eps = new EncoderParameters(1))
                {
                    using (EncoderParameter ep = new EncoderParameter(Encoder.Quality, quality))
                    {
                        using (Image img = Image.FromFile(src))
                        {
                            eps.Param[0] = ep;

                            var codec = GetEncoder(dstFormatType);

                            img.Save(dst, codec, eps);
                        }
                    }
                }
            }
            else
            {
                File.Copy(src, dst);
            }

            return dst;
        });

        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, string.Empty, LogTypeGroup.Image, null, LogOutput.ObjectContainer(dstStr));

        return dstStr;
    }

    private static ImageCodecInfo GetEncoder(ImageFormat format)
    {
        // Looks in the decoder list, though the codec returned is handed to Save as the encoder.
        ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

        foreach (ImageCodecInfo codec in codecs)
        {
            if (codec.FormatID == format.Guid)
            {
                return codec;
            }
        }

        return null;
    }

    private static ImageFormat GetImageFormat(string file)
    {
        // Perform extension conversion
        var ext = Path.GetExtension(file).ToLower();
        ImageFormat dstFormat = null;

        try
        {
            if (formatTypeDic.ContainsKey(ext))
            {
                dstFormat = formatTypeDic[ext];
            }
        }
        catch
        {
            dstFormat = null;
        }

        return dstFormat;
    }
}
