/*
 * Decides whether an image file can be opened by loading it through Core Graphics and requiring
 * that its first image report both a pixel width and a pixel height. Any failure or exception
 * yields false rather than an error.
 */
using CoreGraphics;
using Foundation;
using ImageIO;
using System;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// 画像を開くことができるかどうかを判定する機能を提供します。
    /// </summary>
    public class ImageOpenCheckService : Core.Services.IImageOpenCheckService
    {
        public ImageOpenCheckService() { }

        public bool CanOpen(string filePath)
        {
            // 生成回数制限回避のためDispose処理を追加
            try
            {
                using (CGDataProvider dataProvider = CGDataProvider.FromFile(filePath))
                using (CGImageSource srcImage = CGImageSource.FromDataProvider(dataProvider))
                {
                    if (srcImage == null) { return false; }

                    // Only image index 0 is inspected, so a multi-page file passes if its first
                    // page has dimensions.
                    CGImageProperties prop = srcImage.GetProperties(0);
                    if (prop == null || prop.PixelWidth == null || prop.PixelHeight == null)
                    {
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception) { return false; }
        }
    }
}
