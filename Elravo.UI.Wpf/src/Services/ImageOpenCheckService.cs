/*
 * Tests whether a file can be opened as an image by trying to create a WPF BitmapFrame from it.
 */
using System.IO;
using System.Windows.Media.Imaging;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// 機能：イメージオープンチェックサーブ
    /// </summary>
    public class ImageOpenCheckService : IImageOpenCheckService
    {
        /// <summary>
        /// ファイルを開けるかチェックします
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public bool CanOpen(string filePath)
        {
            try
            {
                // Any exception, whether from opening the file (missing, locked or a null path) or
                // from creating the frame, makes the result false.
                using (FileStream stream = File.OpenRead(filePath))
                {
                    // ストリームを遅延生成して読み込みキャッシュしない
                    BitmapFrame tmp = BitmapFrame.Create(stream, BitmapCreateOptions.DelayCreation, BitmapCacheOption.None);
                }
                // The stream is closed before this point, so the check leaves no open handle on
                // the file.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
