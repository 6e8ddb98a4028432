/*
 * Works out an image file's type in two stages. First it reads the file's leading bytes and
 * matches them as a signature through the common utility checker. If that gives no type, it loads
 * the file with System.Drawing and maps the decoded RawFormat to ImageFileType. Any exception is
 * logged and yields null. PNGCrc separately computes the PNG CRC-32 from a 256-entry table that is
 * built once and then reused.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Util;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using static Elravo.Common.Log.LogOutput;

namespace Elravo.Libraries.Converter
{
    public static class ImageFileTypeChecker
    {
        /// <summary>
        /// 与えられたパスのファイルがImageだったときimageTypeを返す
        /// </summary>
        public static ImageFileType? GetImageFileType(String srcPath)
        {
            try
            {
                using (var fs = new FileStream(srcPath, FileMode.Open, FileAccess.Read))
                {
                    var bytes = new byte[8];
                    // The count actually read is not used, so for a file shorter than 8 bytes the
                    // unread positions stay zero.
                    fs.Read(bytes, 0, 8);
                    var imageType = Elravo.Libraries.Common.Util.ImageFileTypeChecker.GetImageFileType(bytes);
                    LogOutput.
                        LogWriteAsync(Event.DEBUG,
                                     "Out GetImageFileType " + imageType,
                                     LogInfoCategory.COMMON,
                                     objects: LogOutput.oc(imageType, BitConverter.ToString(bytes).Replace("-", " "))).ConfigureAwait(false);
                    // Only a signature match returns here; otherwise the stream is closed and the
                    // file is opened a second time below.
                    if (imageType.HasValue)
                    {
                        return imageType;
                    }
                }
                // A file GDI+ cannot decode throws here and ends in the catch, returning null.
                using (var ret = System.Drawing.Image.FromFile(srcPath))
                {
                    LogOutput.
                        LogWriteAsync(Event.DEBUG,
                                      "by System.Drawing.Image ",
                                      LogInfoCategory.ERROR,
                                      objects: LogOutput.oc(ret, srcPath)).Wait();
                    if (ret.RawFormat.Equals(ImageFormat.Jpeg))
                    {
                        return ImageFileType.JPEG;
                    }
                    else if (ret.RawFormat.Equals(ImageFormat.Png))
                    {
                        return ImageFileType.PNG;
                    }
                    else if (ret.RawFormat.Equals(ImageFormat.Bmp))
                    {
                        return ImageFileType.BMP;
                    }
                    else if (ret.RawFormat.Equals(ImageFormat.Gif))
                    {
                        return ImageFileType.GIF;
                    }
                    else if (ret.RawFormat.Equals(ImageFormat.Tiff))
                    {
                        return ImageFileType.TIFF;
                    }
                    else {
                        LogOutput.
                              LogWriteAsync(Event.DEBUG,
                                            "System.Drawing.Image is unknown ",
                                            LogInfoCategory.COMMON,
                                            objects: LogOutput.oc(ret, srcPath)).ConfigureAwait(false);

                        // Any format other than the five above becomes TIFF when ".tif" appears
                        // anywhere in the lower-cased path (".tiff" too), and JPEG otherwise.
                        return srcPath.ToLower().Contains(".tif") ? ImageFileType.TIFF : ImageFileType.JPEG;
                    }
                }
            }
            catch (Exception e)
            {
                LogOutput.
                     LogWriteAsync(Event.ERROR,
                                   "Exception in GetImageFileType " + e.Message,
                                   LogInfoCategory.COMMON,
                                   objects: LogOutput.oc(e)).ConfigureAwait(false);
                // Null means the type could not be determined, for example a missing or unreadable
                // file.
                return null;
            }
        }
    }
    /// <summary>
    /// CRC-32 with the reflected polynomial 0xEDB88320, which is the checksum PNG stores after each
    /// chunk.
    /// </summary>
    public class PNGCrc : IDisposable
    {
        private uint[] crc_table;
        private bool crc_table_computed;

        public PNGCrc()
        {
            crc_table = new uint[256];
        }

        /// <summary>
        /// Each entry n comes from shifting n right eight times and XORing in the polynomial
        /// whenever the dropped low bit was 1, so entry 1 ends up as 0x77073096.
        /// </summary>
        private void make_crc_table()
        {
            uint c;
            int n, k;

            for (n = 0; n < 256; n++)
            {
                c = (uint)n;
                for (k = 0; k < 8; k++)
                {
                    if ((c & 1) != 0)
                    {
                        c = 0xedb88320 ^ (c >> 1);
                    }
                    else
                    {
                        c = c >> 1;
                    }
                }
                crc_table[n] = c;
            }
            crc_table_computed = true;
        }
        /// <summary>
        /// Consumes the first len bytes of buf with one table lookup per byte, indexed by the low
        /// byte of c XOR that byte; it applies no initial or final inversion.
        /// </summary>
        private uint update_crc(uint crc, byte[] buf, int len)
        {
            uint c = crc;
            int n;

            if (!crc_table_computed)
            {
                make_crc_table();
            }
            for (n = 0; n < len; n++)
            {
                c = crc_table[(c ^ buf[n]) & 0xff] ^ (c >> 8);
            }
            return c;
        }

        public uint Caliculate(byte[] buf)
        {
            // Starting from all ones and inverting the result gives standard CRC-32, so ASCII
            // "123456789" yields 0xCBF43926 and an empty array yields 0.
            return update_crc(0xffffffff, buf, buf.Length) ^ 0xffffffff;
        }

        #region IDisposable Support
        private bool disposedValue = false; // 重複する呼び出しを検出するには

        /// <summary>
        /// Only the first call has any effect; when disposing, it drops the table and clears the
        /// computed flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    crc_table_computed = false;
                    crc_table = null;
                }

                disposedValue = true;
            }
        }

        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
        }
        #endregion
    }
}
