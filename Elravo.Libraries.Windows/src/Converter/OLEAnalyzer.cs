/*
 * Decides whether a Microsoft Office file is password protected by reading its compound-file
 * structure through COM structured storage. IsReadOnlyPasswordFile chooses a checker from the
 * lowercased extension and confirms the file is a compound file. It then opens the root storage
 * read-only and hands it to that checker. The checker opens and releases its own streams or
 * sub-storages, while the root is released by the caller in its finally block. The .doc and .ppt
 * checkers copy the first bytes of a stream into small sequentially laid out structs, and the .xls
 * checker walks record headers. The OpenXML checker only tests whether a named stream exists.
 */
using Elravo.Common.Error;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Elravo.Libraries.Windows.Converter
{
    /// <summary>
    /// <para>OLEファイル解析クラス</para>
    /// </summary>
    public class OLEAnalyzer
    {
        /// <summary>
        /// <para>COMオブジェクト定義</para>
        /// </summary>
        [Guid("0000000B-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IStorage
        {
            /// <summary>
            /// With InterfaceIsIUnknown, COM calls go through vtable slots in declaration order, so
            /// all members are kept in order even though only OpenStream and OpenStorage are called
            /// here. PreserveSig makes each method return the raw HRESULT instead of throwing,
            /// which is why every caller tests hr against 0.
            /// </summary>
            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int CreateStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, [Out] out IStream ppstm);

            /// <summary>
            /// Callers pass IntPtr.Zero and 0 for the reserved arguments and release the returned
            /// stream with ReleaseComObject in their own finally blocks.
            /// </summary>
            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int OpenStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, System.IntPtr reserved1, uint grfMode, uint reserved2, [Out] out IStream ppstm);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int CreateStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, int grfMode, int reserved1, int reserved2, out IStream ppstm);

            /// <summary>
            /// Every call here passes null for pstgPriority and IntPtr.Zero for snbExclude, so
            /// nothing is excluded from the opened sub-storage.
            /// </summary>
            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int OpenStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IStorage pstgPriority, uint grfMode, System.IntPtr snbExclude, uint reserved, out IStorage ppstg);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int CopyTo(uint ciidExclude, System.Guid rgiidExclude, IntPtr snbExclude, [MarshalAs(UnmanagedType.Interface)] out IStorage pstgDest);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int MoveElementTo([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [MarshalAs(UnmanagedType.Interface)] IStorage pstgDest, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, uint grfFlags);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int Commit(uint grfCommitFlags);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int Revert();

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int EnumElements(uint reserved1, System.IntPtr reserved2, uint reserved3, out System.IntPtr ppenum);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int DestroyElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsName);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int RenameElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int SetElementTimes([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, System.Runtime.InteropServices.ComTypes.FILETIME pctime, System.Runtime.InteropServices.ComTypes.FILETIME patime, System.Runtime.InteropServices.ComTypes.FILETIME pmtime);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int SetClass([MarshalAs(UnmanagedType.Struct)] System.Guid clsid);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int SetStateBits(uint grfStateBits, uint grfMask);

            [return: MarshalAs(UnmanagedType.I4)]
            [PreserveSig]
            int Stat(out IntPtr pstatstg, uint grfStatFlag);
        }

        /// <summary>
        /// <para>COMのストレージオブジェクトモードのオプション</para>
        /// </summary>
        internal enum STGM : uint
        {
            /// <summary>
            /// Values combine by bitwise OR; STGM_DIRECT, STGM_READ and STGM_FAILIFTHERE are zero
            /// and add nothing to a mask. For example, STGM_READ | STGM_SHARE_EXCLUSIVE is 0x10.
            /// </summary>
            STGM_DIRECT = 0x00000000,
            STGM_TRANSACTED = 0x00010000,
            STGM_SIMPLE = 0x08000000,

            STGM_READ = 0x00000000,
            STGM_WRITE = 0x00000001,
            STGM_READWRITE = 0x00000002,

            STGM_SHARE_DENY_NONE = 0x00000040,
            STGM_SHARE_DENY_READ = 0x00000030,
            STGM_SHARE_DENY_WRITE = 0x00000020,
            STGM_SHARE_EXCLUSIVE = 0x00000010,

            STGM_PRIORITY = 0x00040000,
            STGM_DELETEONRELEASE = 0x04000000,
            STGM_NOSCRATCH = 0x00100000,

            STGM_CREATE = 0x00001000,
            STGM_CONVERT = 0x00020000,
            STGM_FAILIFTHERE = 0x00000000,

            STGM_NOSNAPSHOT = 0x00200000,
            STGM_DIRECT_SWMR = 0x00400000
        }

        /// <summary>
        /// <para>Wordドキュメントの構造体（FibBaseの先頭部分）</para>
        /// </summary>
        public struct MyFibBase
        {
            /// <summary>
            /// Filled from offset 0 of the WordDocument stream. Sequential layout puts five ushorts
            /// and then two bytes into 12 bytes, so wFDotHigh is byte 11.
            /// </summary>
            public ushort wIdent;
            public ushort nFib;
            public ushort unused;
            public ushort lid;
            public ushort pnNext;
            public byte wFDotLow;
            public byte wFDotHigh;
        }

        /// <summary>
        /// <para>PowerpointドキュメントのCurrentUserAtom構造体</para>
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MyCurrentUserAtom
        {
            /// <summary>
            /// Sequential layout gives 8 + 4 + 4 = 16 bytes, so headerToken comes from bytes 12 to
            /// 15 of the Current User stream.
            /// </summary>
            public ulong rh;
            public int size;
            public uint headerToken;
        }

        // 返却値
        private const int S_OK = 0;
        /// <summary>
        /// StgIsStorageFile is switched on these two success values, and any other result is
        /// treated as a system error.
        /// </summary>
        private const int S_FALSE = 1;
        // Excelのパスワード暗号化レコード種別
        private const int XL_FILEPASS = 0x002F;
        // OLEファイル読み込みエラー
        private const int STG_E_FILENOTFOUND = unchecked((int)0x80030002);

        /// <summary>
        /// A checker receives the already opened root storage and does not release it, because
        /// IsReadOnlyPasswordFile owns that handle.
        /// </summary>
        private delegate bool CheckReadOnlyPasswordMethod(IStorage pStgMain);
        /// <summary>
        /// Keys are lowercase because lookup uses the lowercased extension, so "Book1.XLSX" becomes
        /// ".xlsx" and goes to CheckOpenXMLFile. All three OpenXML extensions share one checker.
        /// </summary>
        private static Dictionary<string, CheckReadOnlyPasswordMethod> fileTypeDic = new System.Collections.Generic.Dictionary<string, CheckReadOnlyPasswordMethod>()
        {
            { ".doc", CheckDocFile},
            { ".xls", CheckXlsFile},
            { ".ppt", CheckPptFile},
            { ".docx", CheckOpenXMLFile},
            { ".xlsx", CheckOpenXMLFile},
            { ".pptx", CheckOpenXMLFile},
        };

        /// <summary>
        /// <para>ファイルパスのファイルが読み取り専用パスワード付きかどうか</para>
        /// </summary>
        /// <param name="path">チェック対象ファイルパス</param>
        /// <returns>true:読み取りパスワード付き、false:読み取りパスワードなし</returns>
        public static bool IsReadOnlyPasswordFile(string path)
        {
            // Declared outside the try so the finally block can release it whichever step fails.
            IStorage pStgMain = null;
            string ext = System.IO.Path.GetExtension(path).ToLower();
            // A missing file and an unlisted extension both raise DoesNotExistPath, and since this
            // throw comes before the try, it reaches the caller without conversion.
            if (!File.Exists(path) || !fileTypeDic.ContainsKey(ext))
            {
                throw new ElravoCoreException(MinorCode.DoesNotExistPath);
            }

            try
            {
                //ファイルが単一ストレージファイル（MicrosoftOffice）でない場合にはfalse
                if (IsStorageFile(path) == false)
                {
                    // A file with a listed extension that is not a compound file is reported as
                    // unprotected without running its checker.
                    return false;
                }

                // The mode is 0x00010040 (read 0, share-deny-none 0x40, transacted 0x10000), and a
                // nonzero HRESULT becomes an exception that the catch below converts.
                int hr = NativeMethods.StgOpenStorage(path, null, (int)(STGM.STGM_READ | STGM.STGM_SHARE_DENY_NONE | STGM.STGM_TRANSACTED), System.IntPtr.Zero, 0, out pStgMain);
                if (hr != 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                // Dispatches to the checker chosen by extension and returns its answer directly.
                return fileTypeDic[ext](pStgMain);
            }
            catch (Exception e)
            {
                // Every failure, including ElravoCoreException thrown inside the checkers,
                // passes through this conversion.
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.MS_Analyze_Infomation, MajorCode.IO, MinorCode.CouldNotReadFile);
            }
            finally
            {
                // Runs after the checker returns or throws, and the checker has already released
                // its own child streams by then.
                if (pStgMain != null)
                {
                    Marshal.ReleaseComObject(pStgMain);
                    pStgMain = null;
                }
            }
        }

        /// <summary>
        /// <para>単一ストレージファイルであるか判定</para>
        /// </summary>
        /// <param name="path">チェック対象ファイルパス</param>
        /// <returns>true:ファイルは単一ストレージ、false:ファイルは単一ストレージではない</returns>
        private static bool IsStorageFile(string path)
        {
            bool isStorage = false;

            // S_OK maps to true and S_FALSE to false, while any other value, such as a negative
            // HRESULT, throws; that exception is converted by the caller's catch.
            switch (NativeMethods.StgIsStorageFile(path))
            {
                case S_OK:
                    isStorage = true;
                    break;

                case S_FALSE:
                    isStorage = false;
                    break;

                default:
                    // ファイルの一部にアクセスできないなど、基礎的なシステムエラーが発生した場合
                    throw new ElravoCoreException(MinorCode.Exception);
            }

            return isStorage;
        }

        /// <summary>
        /// <para>Wordファイルが読み取り専用パスワード付きかどうかチェックし結果を返却する</para>
        /// </summary>
        /// <param name="pStgMain">Wordファイルを開いたIStorageインターフェイス</param>
        /// <returns>true:読み取りパスワード付き、false:読み取りパスワードなし</returns>
        // MicrosoftOfficeの仕様に基づく実装：https://msdn.microsoft.com/ja-jp/library/dd926360.aspx
        // MicrosoftOfficeの仕様に基づく実装：https://msdn.microsoft.com/ja-jp/library/dd922812.aspx
        // 単一ストレージに保管されたファイル解析方法：https://msdn.microsoft.com/ja-jp/library/ms776888.aspx
        // OLE ComObject：https://msdn.microsoft.com/ja-jp/library/cc081538(v=vs.85).aspx
        private static bool CheckDocFile(IStorage pStgMain)
        {
            bool isReadOnly = false;
            IStream pStream = null;
            // Unmanaged int that IStream.Read fills with the number of bytes read; it is freed in
            // the finally block on every path.
            IntPtr pcbRead = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(int)));
            // A default GCHandle is not allocated, so the IsAllocated check in finally skips Free
            // when the read never reached the pinning step.
            GCHandle myGch = new GCHandle();
            try
            {
                // Wordドキュメントを示すIStreamオブジェクトを開く
                int hr = pStgMain.OpenStream("WordDocument", System.IntPtr.Zero, (uint)(STGM.STGM_READ | STGM.STGM_SHARE_EXCLUSIVE), 0, out pStream);
                if (hr != 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                // MicrosoftOfficeの仕様に基づくWordドキュメントの構造体
                MyFibBase stcMyFibBase = new MyFibBase();
                byte[] buffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(stcMyFibBase)];
                pStream.Read(buffer, System.Runtime.InteropServices.Marshal.SizeOf(stcMyFibBase), pcbRead);
                // If the stream holds fewer than 12 bytes, the counts differ and the method
                // returns false without throwing.
                if (System.Runtime.InteropServices.Marshal.ReadInt16(pcbRead) == System.Runtime.InteropServices.Marshal.SizeOf(stcMyFibBase))    // 読み取りバイト数を確認
                {
                    // バイト型配列を構造体型に変換
                    myGch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    // The buffer is pinned so its address stays fixed while PtrToStructure copies
                    // the bytes into the struct.
                    stcMyFibBase = (MyFibBase)Marshal.PtrToStructure(myGch.AddrOfPinnedObject(), typeof(MyFibBase));
                    // Only bit 0 of byte 11 is tested, so 0x01 or 0x03 gives true and 0x02 gives
                    // false.
                    if ((stcMyFibBase.wFDotHigh & 0x01) != 0)                                                                // 暗号化ビットをチェック
                    {
                        isReadOnly = true;
                    }
                }

                // Returns from inside try, and finally still frees pcbRead, the handle and the
                // stream.
                return isReadOnly;
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.MS_Analyze_Infomation, MajorCode.IO, MinorCode.CouldNotReadFile);
            }
            finally
            {
                Marshal.FreeCoTaskMem(pcbRead);

                // バイト型配列を構造体型に変換したものを解放
                if (myGch.IsAllocated)
                {
                    myGch.Free();
                }

                if (pStream != null)
                {
                    Marshal.ReleaseComObject(pStream);
                    pStream = null;
                }
            }
        }

        /// <summary>
        /// <para>Excelファイルが読み取り専用パスワード付きかどうかチェックし結果を返却する</para>
        /// </summary>
        /// <param name="pStgMain">Excelファイルを開いたIStorageインターフェイス</param>
        /// <returns>true:読み取りパスワード付き、false:読み取りパスワードなし</returns>
        // MicrosoftOfficeの仕様に基づく実装：https://msdn.microsoft.com/en-us/library/dd911007.aspx
        // 単一ストレージに保管されたファイル解析方法：https://msdn.microsoft.com/ja-jp/library/ms776888.aspx
        // OLE ComObject：https://msdn.microsoft.com/ja-jp/library/cc081538(v=vs.85).aspx
        private static bool CheckXlsFile(IStorage pStgMain)
        {
            bool isReadOnly = false;
            IStream pStream = null;
            IntPtr pcbRead = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(int)));
            byte[] aRecordType = new byte[2];
            byte[] aLength = new byte[2];
            // ToInt16 yields at most 32767 and negative lengths are rejected, so any accepted
            // record body fits in this buffer.
            byte[] aData = new byte[32767];

            try
            {
                // Excelドキュメントを示すIStreamオブジェクトを開く
                int hr = pStgMain.OpenStream("Workbook", System.IntPtr.Zero, (uint)(STGM.STGM_READ | STGM.STGM_SHARE_EXCLUSIVE), 0, out pStream);
                if (hr != 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                // File Pass Recordを見つけるまでレコードのヘッダをループ取得
                while (true)
                {
                    // RECORDのrecordTypeを取得
                    pStream.Read(aRecordType, 2, pcbRead);
                    // Fewer than two bytes for the type means the stream has ended, so the loop
                    // stops and false is returned if no FILEPASS record was seen.
                    if (System.Runtime.InteropServices.Marshal.ReadInt16(pcbRead) != 2) // ストリームの終端に達した場合は終了する
                    {
                        break;
                    }

                    // BitConverter uses the machine's byte order, so on little-endian Windows the
                    // bytes 2F 00 give 0x002F.
                    Int32 recordType = BitConverter.ToInt16(aRecordType, 0);

                    // RECORDのdataLengthを取得
                    pStream.Read(aLength, 2, pcbRead);
                    // A header cut off after its type field counts as a malformed stream rather
                    // than a clean end.
                    if (System.Runtime.InteropServices.Marshal.ReadInt16(pcbRead) != 2) // 正常に読み取れていない場合例外を投げる
                    {
                        throw new ElravoCoreException(MinorCode.ErrorLevel);
                    }

                    // Lengths of 0x8000 or more turn negative through ToInt16 and are rejected
                    // just below.
                    Int32 dataLength = BitConverter.ToInt16(aLength, 0);

                    // RECORDのdataLengthが0の場合は次のRECORDへ、負の場合は例外を投げる
                    if (dataLength == 0)
                    {
                        // A zero-length record has no body, so the next read is already the next
                        // header.
                        continue;
                    }

                    if (dataLength < 0)
                    {
                        throw new ElravoCoreException(MinorCode.ErrorLevel);
                    }

                    // recordTypeが0x002Fならばファイルはパスワードで暗号化されている
                    if (recordType == XL_FILEPASS)
                    {
                        // The FILEPASS header alone decides the result, and its body is never
                        // read.
                        isReadOnly = true;
                        break;
                    }

                    // 次のRECORDのヘッダへ進む
                    pStream.Read(aData, dataLength, pcbRead);
                    // Reads the body only to move past it; a record with length 16 consumes 16
                    // bytes, and the next loop pass reads the following header.
                    if (System.Runtime.InteropServices.Marshal.ReadInt16(pcbRead) != dataLength) // 正常に読み取れていない場合例外を投げる
                    {
                        throw new ElravoCoreException(MinorCode.ErrorLevel);
                    }
                }

                return isReadOnly;
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.MS_Analyze_Infomation, MajorCode.IO, MinorCode.CouldNotReadFile);
            }
            finally
            {
                Marshal.FreeCoTaskMem(pcbRead);

                if (pStream != null)
                {
                    Marshal.ReleaseComObject(pStream);
                    pStream = null;
                }
            }
        }

        /// <summary>
        /// <para>Powerpointファイルが読み取り専用パスワード付きかどうかチェックし結果を返却する</para>
        /// </summary>
        /// <param name="pStgMain">Powerpointファイルを開いたIStorageインターフェイス</param>
        /// <returns>true:読み取りパスワード付き、false:読み取りパスワードなし</returns>
        // MicrosoftOfficeの仕様に基づく実装：https://msdn.microsoft.com/en-us/library/dd910976.aspx
        // 単一ストレージに保管されたファイル解析方法：https://msdn.microsoft.com/ja-jp/library/ms776888.aspx
        // OLE ComObject：https://msdn.microsoft.com/ja-jp/library/cc081538(v=vs.85).aspx
        private static bool CheckPptFile(IStorage pStgMain)
        {
            bool isReadOnly = false;
            IStream pStream = null;
            IntPtr pcbRead = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(int)));
            GCHandle myGch = new GCHandle();

            try
            {
                // Powerpointドキュメントを示すIStreamオブジェクトを開く
                int hr = pStgMain.OpenStream("PowerPoint Document", System.IntPtr.Zero, (uint)(STGM.STGM_READ | STGM.STGM_SHARE_EXCLUSIVE), 0, out pStream);
                if (hr != 0)
                {
                    // Only checks that the PowerPoint Document stream exists; the handle is then
                    // released and replaced by the Current User stream.
                    Marshal.ThrowExceptionForHR(hr);
                }

                // The PowerPoint Document stream is released before pStream is reused, so only one
                // stream handle is held at a time.
                Marshal.ReleaseComObject(pStream);
                pStream = null;

                // Current Userを示すIStreamオブジェクトを開く
                hr = pStgMain.OpenStream("Current User", System.IntPtr.Zero, (uint)(STGM.STGM_READ | STGM.STGM_SHARE_EXCLUSIVE), 0, out pStream);
                // A missing Current User stream raises ErrorLevel rather than an HRESULT
                // exception, and the catch converts either one.
                if (hr != 0)
                {
                    throw new ElravoCoreException(MinorCode.ErrorLevel);
                }

                MyCurrentUserAtom stcMyCurrentUserAtom = new MyCurrentUserAtom();
                byte[] buffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(stcMyCurrentUserAtom)];
                pStream.Read(buffer, System.Runtime.InteropServices.Marshal.SizeOf(stcMyCurrentUserAtom), pcbRead);
                // If fewer than 16 bytes are read, the counts differ and the method returns false.
                if (System.Runtime.InteropServices.Marshal.ReadInt16(pcbRead) == System.Runtime.InteropServices.Marshal.SizeOf(stcMyCurrentUserAtom))    // 読み取りバイト数を確認
                {
                    // バイト型配列を構造体型に変換
                    myGch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    stcMyCurrentUserAtom = (MyCurrentUserAtom)Marshal.PtrToStructure(myGch.AddrOfPinnedObject(), typeof(MyCurrentUserAtom));
                    // Only headerToken is compared; rh and size are read into the struct but not
                    // used.
                    if (stcMyCurrentUserAtom.headerToken == 0xF3D1C4DF)                                                                     // 暗号化を示すIdが付与されているか
                    {
                        isReadOnly = true;
                    }
                }

                return isReadOnly;
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.MS_Analyze_Infomation, MajorCode.IO, MinorCode.CouldNotReadFile);
            }
            finally
            {
                Marshal.FreeCoTaskMem(pcbRead);

                // バイト型配列を構造体型に変換したものを解放
                if (myGch.IsAllocated)
                {
                    myGch.Free();
                }

                if (pStream != null)
                {
                    Marshal.ReleaseComObject(pStream);
                    pStream = null;
                }
            }
        }

        /// <summary>
        /// <para>OpenXMLファイルが読み取り専用パスワード付きかどうかチェックし結果を返却する</para>
        /// </summary>
        /// <param name="pStgMain">OpenXMLファイルを開いたIStorageインターフェイス</param>
        /// <returns>true:読み取りパスワード付き、false:読み取りパスワードなし</returns>
        // MicrosoftOfficeの仕様に基づく実装：https://msdn.microsoft.com/ja-jp/library/dd910981.aspx
        // 単一ストレージに保管されたファイル解析方法：https://msdn.microsoft.com/ja-jp/library/ms776888.aspx
        // OLE ComObject：https://msdn.microsoft.com/ja-jp/library/cc081538(v=vs.85).aspx
        private static bool CheckOpenXMLFile(IStorage pStgMain)
        {
            bool isReadOnly = false;
            // Both nested storages are released in finally, and the short-lived stream is released
            // as soon as it is opened.
            IStorage pStgDataSpace = null;
            IStorage pStgDataSpaceInfo = null;

            try
            {
                // pStgMainのストレージコンテナである\006DataSpacesの取得
                IStream pStream;
                // The string is split because a C# \x escape takes up to four hex digits:
                // "\x06DataSpaces" would read \x06Da as one character. A missing storage throws
                // rather than returning false.
                int hr = pStgMain.OpenStorage("\x06" + "DataSpaces", null, (uint)(STGM.STGM_READ | STGM.STGM_SHARE_EXCLUSIVE), System.IntPtr.Zero, 0, out pStgDataSpace);
                if (hr != 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                // \006DataSpacesから読み取るストレージコンテナDataSpaceInfoの取得
                hr = pStgDataSpace.OpenStorage("DataSpaceInfo", null, (uint)(STGM.STGM_READ | STGM.STGM_SHARE_EXCLUSIVE), System.IntPtr.Zero, 0, out pStgDataSpaceInfo);
                // Like the storage above, a missing DataSpaceInfo storage is treated as an error,
                // not as an unprotected file.
                if (hr != 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                // \006DataSpaces\DataSpaceInfoから要素StrongEncryptionDataSpaceを取得
                // StrongEncryptionDataSpaceがない場合ファイルは暗号化されていない。
                // この要素が存在するかで暗号化されているかを判定
                hr = pStgDataSpaceInfo.OpenStream("StrongEncryptionDataSpace", System.IntPtr.Zero, (uint)(STGM.STGM_READ | STGM.STGM_SHARE_EXCLUSIVE), 0x00000000, out pStream);
                // Only hr 0 counts as encrypted. Any failure, such as an absent stream, leaves
                // false without throwing, so a DataSpaceInfo storage that lacks this stream
                // reports no password.
                if (hr == 0)
                {
                    isReadOnly = true;
                    Marshal.ReleaseComObject(pStream);
                    pStream = null;
                }

                return isReadOnly;
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.MS_Analyze_Infomation, MajorCode.IO, MinorCode.CouldNotReadFile);
            }
            finally
            {
                // The inner DataSpaceInfo storage is released after its parent; each is released
                // only if its open succeeded.
                if (pStgDataSpace != null)
                {
                    Marshal.ReleaseComObject(pStgDataSpace);
                    pStgDataSpace = null;
                }
                if (pStgDataSpaceInfo != null)
                {
                    Marshal.ReleaseComObject(pStgDataSpaceInfo);
                    pStgDataSpaceInfo = null;
                }
            }
        }
    }
}
