/*
 * Declares managed views of the COM structured-storage interfaces IStorage and IEnumSTATSTG, and
 * of the STATSTG record they return. The ole32 StgOpenStorage declaration hands back one of these
 * IStorage objects. On an open storage, EnumElements gives an IEnumSTATSTG whose Next fills
 * STATSTG entries for each child stream or storage, and Stat describes the storage itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Elravo.Libraries.Windows.Converter
{
    public partial class OLEAnalyzer
    {

        /// <summary>
        /// The sequential Unicode layout mirrors the native STATSTG. The private timestamp and
        /// class id fields have no accessors, but they must stay in place so the later fields land
        /// at the native offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        internal struct STATSTG
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwcsName;
            /// <summary>
            /// The element kind as a STGTY value, for example 1 for a storage and 2 for a stream.
            /// </summary>
            public int type;
            /// <summary>
            /// The size in bytes as a 64-bit value, matching the native unsigned large integer.
            /// </summary>
            public long cbSize;
            System.Runtime.InteropServices.ComTypes.FILETIME mtime;
            System.Runtime.InteropServices.ComTypes.FILETIME ctime;
            System.Runtime.InteropServices.ComTypes.FILETIME atime;
            public int grfMode;
            public int grfLocksSupported;
            Guid clsid;
            public int grfStateBits;
            public int reserved;
        }

        [ComImport, Guid("0000000b-0000-0000-C000-000000000046")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        internal interface IStorage
        {
            /// <summary>
            /// These methods must keep the native vtable order. None of them uses PreserveSig, so a
            /// failing HRESULT surfaces as an exception rather than as a return code.
            /// </summary>
            void CreateStream([In][MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] int grfMode, int reserved1, int reserved2, [Out] out System.Runtime.InteropServices.ComTypes.IStream ppstm);
            void OpenStream([In][MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IntPtr reserved1, int grfMode, int reserved2, [Out] out System.Runtime.InteropServices.ComTypes.IStream ppstm);
            void CreateStorage([In][MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] int grfMode, int dwStgFmt, int reserved2, [Out] out IStorage ppstg);
            void OpenStorage([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In, MarshalAs(UnmanagedType.Interface)] IStorage pstgPriority, [In] int grfMode, [In] IntPtr snbExclude, [In] int reserved, [Out, MarshalAs(UnmanagedType.Interface)] out IStorage ppstg);
            void CopyTo(int ciidExclude, IntPtr pIIDExclude, IntPtr snbExclude, [In, MarshalAs(UnmanagedType.Interface)] IStorage pstgDest);
            void MoveElementTo([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In, MarshalAs(UnmanagedType.Interface)] IStorage pstgDest, [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, [In] int grfFlags);
            void Commit(int grfCommitFlags);
            void Revert();
            void EnumElements(int reserved1, IntPtr reserved2, int reserved3, [MarshalAs(UnmanagedType.Interface)] out IEnumSTATSTG ppenum);
            void DestroyElement([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
            void RenameElement([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);
            void SetElementTimes([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] System.Runtime.InteropServices.ComTypes.FILETIME pctime, [In] System.Runtime.InteropServices.ComTypes.FILETIME patime, [In] System.Runtime.InteropServices.ComTypes.FILETIME pmtime);
            void SetClass([In] ref Guid clsid);
            void SetStateBits(int grfStateBits, int grfMask);
            /// <summary>
            /// grfStatFlag controls whether pwcsName is filled; passing STATFLAG_NONAME (1) leaves
            /// the name out.
            /// </summary>
            void Stat([Out] out STATSTG pStatStg, int grfStatFlag);
        }

        /// <summary>
        /// Next keeps its HRESULT through PreserveSig. The caller therefore reads S_FALSE (1)
        /// rather than S_OK (0) when fewer than celt entries came back, and that marks the end of
        /// the enumeration.
        /// </summary>
        [ComImport, Guid("0000000D-0000-0000-C000-000000000046")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        internal interface IEnumSTATSTG
        {
            // The User needs to supply a 2 element array - 1 for the item you want and 1 for NULL to terminate the array.
            // pcelFetched can be NULL if celt is 1 - this is a special case for the situation
            [PreserveSig]
            int Next(
              [In] uint celt,
              [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, ArraySubType=UnmanagedType.Struct)] STATSTG[] rgelt,
              [In, Out] IntPtr pceltFetched);

            // Skips over the next specified number of elements
            long Skip([In] uint celt);

            // Resets the enumeration sequence to the beginning
            long Reset();

            // Creates a new enumeration object in the same state as the current enumeration object
            [return: MarshalAs(UnmanagedType.Interface)]
            IEnumSTATSTG Clone();
        }
    }
}
