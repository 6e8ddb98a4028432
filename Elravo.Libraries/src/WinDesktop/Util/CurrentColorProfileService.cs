/*
 * Reads the ICC color profile embedded in the first frame of a TIFF image through Aspose.Imaging.
 * It returns the profile bytes, or null when the file is not a TIFF, has no frames or carries no
 * profile.
 */
using Elravo.Libraries.Converter;
using ImageFileTypeChecker = Elravo.Libraries.Converter.ImageFileTypeChecker;
using Elravo.Common.Descriptor.Element;
using Aspose.Imaging.FileFormats.Tiff;
using Aspose.Imaging;
using System.Linq;
using System;
using Elravo.Libraries.Common.Util;
using Norvirex;
using Elravo.Common.DI;
using Elravo.Libraries.WinDesktop.Util;


namespace Elravo.Libraries.WinDesktop.Util
{
    public class CurrentColorProfileService
    {
        public static byte[] GetFromTiff(string path)
        {
            // The type check runs before Image.Load, so a non-TIFF file is never loaded and cast
            // to TiffImage, where the cast would throw.
            if (ImageFileTypeChecker.GetImageFileType(path) != ImageFileType.TIFF)
                return null;

            using var imgOriginalTiff = (TiffImage)Image.Load(path);
            if (imgOriginalTiff.Frames.Count() > 0 && imgOriginalTiff.Frames[0].FrameOptions != null && imgOriginalTiff.Frames[0].FrameOptions.IccProfile != null)
            {
                return imgOriginalTiff.Frames[0].FrameOptions.IccProfile.ToArray();
            }
            return null;
        }
    }
}
