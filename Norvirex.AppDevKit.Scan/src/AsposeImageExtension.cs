using Aspose.Imaging;
using System;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Aspose.Imagining<see cref="Image"/>の拡張メソッド
    /// </summary>
    public static class AsposeImageExtension
    {
        /// <summary>国際規格サイズレター(215.9mm x 279.4mm)の100dpiにおける幅</summary>
        private const int WIDTH_FOR100DPI = 850;
        /// <summary>国際規格サイズレター(215.9mm x 279.4mm)の100dpiにおける高さ</summary>
        private const int HEIGHT_FOR100DPI_LETTER = 1100;
        /// <summary>国際規格サイズリーガル(215.9mm x 355.6mm)の100dpiにおける高さ</summary>
        private const int HEIGHT_FOR100DPI_LEGAL = 1400;
        /// <summary>100dpi</summary>
        private const int DOTPERINCH_FOR100DPI = 100;

        /// <summary>
        /// レターサイズ/リーガルサイズリサイズ
        /// 指定DPIに縦横が 、サイズがレターサイズ/リーガルサイズ に一致していなかったら、
        /// レターサイズに対しては横/縦、リーガルサイズに対しては縦/横 がレター/リーガルサイズになるようにリサイズする
        /// </summary>
        /// <param name="image">image</param>
        /// <param name="dpi">DPI</param>
        /// <returns>リサイズ結果</returns>
        public static bool ResizeToLetterOrLegal(this Image image, int dpi)
        {
            try
            {
                // A dpi below 100 would shrink the target size below the 100 dpi base, so it is
                // rejected; the throw lands in the catch below and the method returns false.
                if (dpi < DOTPERINCH_FOR100DPI)
                {
                    throw new ArgumentOutOfRangeException("DPI should be greater than 100.");
                }

                // Scales the 100 dpi sizes to the given dpi, for example 300 dpi gives a width of
                // 850 * 300 / 100 = 2550.
                var width = WIDTH_FOR100DPI * dpi / DOTPERINCH_FOR100DPI;
                // Pages whose long side is at least 12.5 inches (1250 at 100 dpi) count as legal,
                // others as letter; at 300 dpi the threshold is 3750, giving a height of 4200 for
                // legal or 3300 for letter.
                var height = ((Math.Max(image.Width, image.Height) >= 1250 * dpi / DOTPERINCH_FOR100DPI ? HEIGHT_FOR100DPI_LEGAL : HEIGHT_FOR100DPI_LETTER) * dpi / DOTPERINCH_FOR100DPI);

                if (image.Width == width && image.Height == height)
                {   // 既に該当サイズなら処理しない
                    return true;
                }

                // Landscape only when the image is wider than tall and also wider than the letter
                // width; then width and height are swapped below.
                var isVertically = image.Width <= image.Height || image.Width <= width;
                // White background fills the area added when the canvas grows, since
                // LeftTopToLeftTop keeps the content at the upper left rather than scaling it.
                image.BackgroundColor = Color.White;
                if (isVertically)
                {
                    image.Resize(width, height, ResizeType.LeftTopToLeftTop);
                }
                else
                {
                    image.Resize(height, width, ResizeType.LeftTopToLeftTop);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
