/*
 * Builds a fixed image-conversion capability whose color-space list is empty and whose mono-depth
 * list holds JPG and PDF. The second argument is null and the flag is false, and each call builds
 * new objects.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Converter;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    internal static class OfflineImageConvertCapability
    {
        internal static ImageConvertCapability Create()
        {
            var colorSpace = new List<ImageFileType>() { };
            var monoDepth = new List<ImageFileType>()
            {
                ImageFileType.JPG,
                ImageFileType.PDF,
            };
            var fileType = new SupportedImageConvertFileType(colorSpace, monoDepth);
            return new ImageConvertCapability(fileType, null, false);
        }
    }
}
