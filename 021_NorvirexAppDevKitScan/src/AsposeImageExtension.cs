/*
 * Fits an Aspose image onto a US Letter or Legal page at a given dpi. It picks Legal or Letter
 * from the image's long side, keeps portrait unless the image is both wider than tall and wider
 * than the page width, and reports the outcome as a bool instead of throwing.
 */
using System;
using Aspose.Imaging;
using Aspose.Imaging.ImageOptions;
using Norvirex.Common.Util;

namespace Norvirex.AppDevKit.Scan
{
    public static class AsposeImageExtension
    {
        /// <summary>
        /// USレターの幅(100dpi)
        /// </summary>
        private const int WIDTH_FOR100DPI = (int)(8.5 * 100);

        /// <summary>
        /// USレターの高さ(100dpi)
        /// </summary>
        private const int HEIGHT_FOR100DPI_LETTER = (int)(11 * 100);

        /// <summary>
        /// USリーガルの高さ(100dpi)
        /// </summary>
        private const int HEIGHT_FOR100DPI_LEGAL = (int)(14 * 100);

        /// <summary>
        /// Reference resolution for the size constants above; every result is scaled by dpi / 100,
        /// so at 300 dpi the 850-pixel width becomes 2550.
        /// </summary>
        private const int DOTPERINCH_FOR100DPI = 100;
        /// <summary>
        /// 画像をUSレターもしくはリーガルサイズにリサイズする。
        /// </summary>
        /// <param name="image"></param>
        /// <param name="dpi"></param>
        /// <returns></returns>
        public static bool ResizeToLetterOrLegal(this Image image,int dpi)
        {
            // Every exception, including the dpi check below, ends in a false return; true means
            // the image either already had the target size or was resized.
            try
            {
                if (dpi < DOTPERINCH_FOR100DPI)
                {
                    throw new ArgumentOutOfRangeException("DPI should be greater than 100.");
                }

                int resizeWidth = WIDTH_FOR100DPI * dpi / DOTPERINCH_FOR100DPI;

                // The image is treated as Legal when its long side is at least 12.5 inches, for example
                // 3750 pixels at 300 dpi.
                int resizeHeight =
                    ((Math.Max(image.Width, image.Height) >= 1250 * dpi / DOTPERINCH_FOR100DPI) //リーガルサイズ判定
                        ? HEIGHT_FOR100DPI_LEGAL : HEIGHT_FOR100DPI_LETTER) * dpi / DOTPERINCH_FOR100DPI;

                //すでに指定サイズになっていたら処理しない
                if (image.Width == resizeWidth && image.Height == resizeHeight)
                {
                    return true;
                }

                // Example at 300 dpi: a 3300x2550 image is wider than tall and wider than 2550, so
                // it is resized to 3300x2550 (resizeHeight by resizeWidth); a 2000x1500 image is
                // not wider than 2550, so it becomes the portrait 2550x3300.
                bool landScape = ((image.Width > image.Height) && (image.Width > resizeWidth)); 

                //基本的にLetter或いはLegal サイズのためポートレイトとするが、イメージの長辺が幅の場合、
                //ランドスケープに自動で回転する
                image.BackgroundColor = Color.White;
                if (landScape)
                {
                    image.Resize(resizeHeight, resizeWidth, ResizeType.LeftTopToLeftTop);
                }else
                {
                    image.Resize(resizeWidth, resizeHeight, ResizeType.LeftTopToLeftTop);
                }

            }catch
            {
                return false;
            }

            return true;

        }

    }
}
