/*
 * Reports whether a file can be opened as an image by building an ImageIO image source over it and
 * reading the properties of its first image. The file counts as openable only if both pixel width
 * and pixel height are present. Any exception thrown along the way yields false.
 */
using System;

using CoreGraphics;
using ImageIO;

using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services;

public class ImageOpenCheckService : IImageOpenCheckService
{
    public bool CanOpen(string filePath)
    {
        try
        {
            using (var dataProvider = CGDataProvider.FromFile(filePath))
            using (var source = CGImageSource.FromDataProvider(dataProvider))
            {
                if (source == null)
                {
                    return false;
                }                                
                var imageProps = source?.GetProperties(0, null);
                if ((imageProps == null) || !imageProps.PixelWidth.HasValue || !imageProps.PixelHeight.HasValue)
                {
                    return false;
                }
                return true;
            }
        }
        catch (Exception)
        {
            return false;
        }
    }
}
