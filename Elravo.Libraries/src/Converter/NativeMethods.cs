/*
 * Declares the P/Invoke entry points into a native image-to-PDF wrapper library, along with the
 * constants, enums and structs those calls take. None of the functions takes or returns a document
 * handle, and BrImgPdfClose has no arguments, so the native side keeps the open PDF as its own
 * state between calls. The structs rely on C#'s default sequential layout, so their field order
 * must match the native definitions.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
 
namespace Elravo.Libraries.Converter
{
    internal static partial class NativeMethods
    {
        //イメージファイル形式
        internal const int BRIMG_JPEG = 1;
        internal const int BRIMG_TIFF = 2;
        internal const int BRIMG_GRAYJPEG = 3;
        //個別属性テーブルID
        internal enum ID_TYPE
        {
            DEFAULT = 1,
            /// <summary>
            /// Takes the implicit next value after DEFAULT, so ACTIVATE_BARCODEUTIL is 2.
            /// </summary>
            ACTIVATE_BARCODEUTIL
        }


        //カラープロファイル情報
        internal struct COLOR_PROFILE_UNIT
        {
            public UInt32 dwSize;
            /// <summary>
            /// A raw pointer, so the caller must keep the memory it points to alive and unmoved
            /// until the native call that receives this struct returns.
            /// </summary>
            public IntPtr lpData;

        }

        internal enum COLOR_PROFILE_TYPE
        {
            MONO = 1,
            COLOR = 2
        }

        /// <summary>
        /// Passed by ref to BrImgPdfSetColorProfile, with the color unit laid out before the mono
        /// unit.
        /// </summary>
        internal struct COLOR_PROFILE
        {
            public COLOR_PROFILE_UNIT color;
            public COLOR_PROFILE_UNIT mono;
        }

        //ビットマップ情報ヘッダ
        internal struct IMGFILE_INFO
        {
            /// <summary>
            /// Passed by ref to BrImgPdfFileWrite, so the native side reads it in place.
            /// </summary>
            internal int nFileFormat;
            internal UInt32 dwImgPixelX;
            internal UInt32 dwImgPixelY;
            internal UInt32 dwResoX;
            internal UInt32 dwResoY;
        }

        //作成日時
        internal struct TIME_INFO
        {
            internal int nYear;
            internal int nMonth;
            internal int nDay;
            internal int nHour;
            internal int nMin;
            internal int nSec;
            internal int nTimeZone;
        };

        /// <summary>
        /// BrImgPdfSetupId takes this struct as an IntPtr, so the caller must marshal it into
        /// unmanaged memory itself; MarshalAs(Struct) keeps TIME_INFO embedded inline.
        /// </summary>
        internal struct DOCUMENT_INFO
        {
            [MarshalAs(UnmanagedType.Struct)]
            internal TIME_INFO TimeInfo;

        }
        internal const UInt32 PDF_DEF = 0;
        /// <summary>
        /// The PDF types count up from PDF_DEF, so for example PDF_AES_256 is 0 + 3 = 3; they are
        /// passed as the uint dwPdfType.
        /// </summary>
        internal const UInt32 PDF_RC4_40 = PDF_DEF + 1;
        internal const UInt32 PDF_HIGH_COMP = PDF_DEF + 2;
        internal const UInt32 PDF_AES_256 = PDF_DEF + 3;
        internal const UInt32 PDF_A = PDF_DEF + 4;
        //API
        //ファイルを開く
        [DllImport(Define.BrImgPdfWrapperFileName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfOpen
        (
             [MarshalAs(UnmanagedType.LPStr)]
            string lpszPdfFileName
        );

        /// <summary>
        /// Strings are marshaled as ANSI LPStr: BestFitMapping=false turns off substitution with
        /// look-alike characters, and ThrowOnUnmappableChar makes any character without an ANSI
        /// mapping throw instead. Each bool return is marshaled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(Define.BrImgPdfWrapperFileName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfOpenOverWrite
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string lpszPdfFileName,
            bool bOverWrite
        );

        //ファイルを閉じる
        [DllImport(Define.BrImgPdfWrapperFileName, CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool BrImgPdfClose();

        //PDF作成条件の設定
        [DllImport(Define.BrImgPdfWrapperFileName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfSetup
        (
            uint dwPdfType,
            [MarshalAs(UnmanagedType.LPStr)]
                string lpszUserPass
        );

        //PDF作成条件の設定(文書情報付き)
        [DllImport(Define.BrImgPdfWrapperFileName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfSetupId
        (
            uint dwPdfType,
            [MarshalAs(UnmanagedType.LPStr)]
                string lpszUserPass,
            IntPtr pDocInfo,
            ID_TYPE eIdType
        );

        //イメージファイルを書き込む
        [DllImport(Define.BrImgPdfWrapperFileName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfFileWrite
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string lpszImgFileName,
            ref IMGFILE_INFO pFileInfo
        );

        //brImgPDFのカラープロファイルを設定する
        [DllImport(Define.BrImgPdfWrapperFileName, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern bool BrImgPdfSetColorProfile
        (
            ref COLOR_PROFILE pColorProfile
        );
    }
}
