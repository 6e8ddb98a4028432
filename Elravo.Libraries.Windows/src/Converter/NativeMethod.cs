using System;
using System.Runtime.InteropServices;

namespace Elravo.Libraries.Windows.Converter
{
    /// <summary>
    /// The numeric values are kept explicit because Status reports them to callers, so existing
    /// members must not be renumbered.
    /// </summary>
    public enum ConvertError
    {
        /// <summary>
        /// Start and Close both reset the status to Success when they succeed.
        /// </summary>
        Success = 0,
        /// <summary>
        /// Set when the native open call fails, before anything has been written.
        /// </summary>
        PDFOpenError = 1,
        /// <summary>
        /// Set when the native close fails, and this also covers the close attempted after a
        /// password setup failure.
        /// </summary>
        PDFCloseError = 2,
        /// <summary>
        /// Reported only after the PDF has been closed successfully.
        /// </summary>
        PDFPasswordSetupError = 3,
        /// <summary>
        /// Set by Convert when the native call fails to add an image.
        /// </summary>
        ImageWriteError = 4,
    }

    /// <summary>
    /// Every BrImgPDF entry point uses cdecl and ANSI strings. Because ThrowOnUnmappableChar is
    /// set, a path or password with characters outside the ANSI code page throws instead of being
    /// mangled by best-fit mapping.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// 画像タイプ　JEPG
        /// </summary>
        internal const int BRIMG_JPEG = 1;
        /// <summary>
        /// 画像タイプ　TIFF
        /// </summary>
        internal const int BRIMG_TIFF = 2;
        /// <summary>
        /// 暗号化タイプ:標準
        /// </summary>
        internal const UInt32 PDF_DEF = 0;
        /// <summary>
        /// 暗号化タイプ:RC4
        /// </summary>
        internal const UInt32 PDF_RC4_40 = 1;

        /// <summary>
        /// PDFファイルのオープン
        /// </summary>
        /// <param name="lpszPdfFileName">PDFファイルパス</param>
        /// <returns>true:成功、false:失敗</returns>
        [DllImport("Converter\\Lib\\BrImgPDF.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfOpen([MarshalAs(UnmanagedType.LPStr)] string lpszPdfFileName);

        /// <summary>
        /// PDF上書きファイルのオープン
        /// </summary>
        /// <param name="lpszPdfFileName">PDFファイルパス</param>
        /// <param name="bOverWrite">上書きオプション</param>
        /// <returns>true:成功、false:失敗</returns>
        [DllImport("Converter\\Lib\\BrImgPDF.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfOpenOverWrite([MarshalAs(UnmanagedType.LPStr)] string lpszPdfFileName, bool bOverWrite);

        /// <summary>
        /// PDFファイルのクローズ
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        [DllImport("Converter\\Lib\\BrImgPDF.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool BrImgPdfClose();

        /// <summary>
        /// パスワード設定
        /// </summary>
        /// <param name="dwPdfType">暗号化タイプ</param>
        /// <param name="lpszUserPass">パスワード</param>
        /// <returns>true:成功、false:失敗</returns>
        [DllImport("Converter\\Lib\\BrImgPDF.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfSetup(UInt32 dwPdfType, [MarshalAs(UnmanagedType.LPStr)] string lpszUserPass);

        /// <summary>
        /// 画像ファイルの追加
        /// </summary>
        /// <param name="lpszImgFileName">画像ファイルパス</param>
        /// <param name="pFileInfo">画像ファイル情報</param>
        /// <returns>true:成功、false:失敗</returns>
        [DllImport("Converter\\Lib\\BrImgPDF.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfFileWrite([MarshalAs(UnmanagedType.LPStr)] string lpszImgFileName, ref IMGFILE_INFO pFileInfo);

        /// <summary>
        /// 構造化ストレージファイルかどうかの判定
        /// </summary>
        /// <param name="pwcsName">ファイルパス</param>
        /// <returns>HRESULT</returns>
        [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
        internal static extern int StgIsStorageFile(string pwcsName);

        /// <summary>
        /// 構造化ストレージファイルのオープン
        /// </summary>
        /// <param name="pwcsName">ファイルパス</param>
        /// <param name="pstgPriority">優先ストレージ</param>
        /// <param name="grfMode">アクセスモード</param>
        /// <param name="snbExclude">除外する要素</param>
        /// <param name="reserved">予約</param>
        /// <param name="ppstgOpen">開いたストレージ</param>
        /// <returns>HRESULT</returns>
        [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
        internal static extern int StgOpenStorage(string pwcsName, OLEAnalyzer.IStorage pstgPriority, int grfMode, IntPtr snbExclude, int reserved, out OLEAnalyzer.IStorage ppstgOpen);

        // 定義Ver2 2007-07-12
        // 画像ファイル情報構造体
        internal struct IMGFILE_INFO
        {
            /// <summary>
            /// 画像の種類
            /// </summary>
            internal int    nFileFormat;      // 画像の種類
            /// <summary>
            /// 画像の幅
            /// </summary>
            internal uint   dwImgPixelX;      // 画像の幅
            /// <summary>
            /// 画像の高さ
            /// </summary>
            internal uint   dwImgPixelY;      // 画像の高さ
            /// <summary>
            /// 画像解像度
            /// </summary>
            internal uint   dwResoX;          // 画像解像度
            /// <summary>
            /// 画像解像度
            /// </summary>
            internal uint   dwResoY;          // 画像解像度
        }
    }
}
