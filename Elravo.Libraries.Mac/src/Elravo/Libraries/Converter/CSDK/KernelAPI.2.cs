/*
 * Wraps a native OCR kernel library. It has imports for licensing, start and stop, settings,
 * opening, loading, saving and freeing images, preprocessing, recognition, and text or searchable
 * output. Helpers turn native status codes into RecErr values, set an integer setting by its
 * symbol name, and build the language array that SetLanguages reads. Most imports take a settings
 * id and return an int status. Page and image-file handles come back as IntPtr through out
 * parameters and are passed back into later calls such as Recognize, FreeImg or CloseImgFile.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Elravo.Libraries.Converter.CSDK
{
	/// <summary>
	///		OCR Kernel APIを提供します.
	/// </summary>
	public class KernelAPI
	{
        /// <summary>
        /// Should only be used internally for the marshalling
        /// </summary>
        internal static int SUCCESS = 0;

        /// <summary>
        /// Should only be used internally for the marshalling
        /// </summary>
        internal static int IMGF_READ = 0;
        internal static int IMGF_RDWR = 2;
        internal static int IMGF_NEXTPAGE = -1;
        internal static int IMGF_FIRSTPAGE = 0;
        internal static int CustomCompressionLevel = 0;

        /// <summary>
        /// Should only be used internally for the marshalling
        /// </summary>
		[DllImport ("Nuance-OmniPage-CSDK-RunTime.framework/Versions/Current/Libraries/libkernelapi.dylib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecGetErrorInfo")]
		internal static extern int GetErrorInfo(int errorCode, out IntPtr errorCodeString);

		private const string dllname = "Nuance-OmniPage-CSDK-RunTime.framework/Versions/Current/Libraries/libkernelapi.dylib";
		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetLicense", CharSet = CharSet.Unicode)]
		internal static extern int SetLicense(string licenseFile, string oemCode);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecInit", CharSet = CharSet.Unicode)]
		internal static extern int Init(string companyName, string productName);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecQuit")]
		internal static extern int Quit();

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecCreateSettingsCollection")]
		internal static extern int CreateSettingsCollection(int sid);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecDeleteSettingsCollection")]
		internal static extern int DeleteSettingsCollection(int sid);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSettingGetHandle", CharSet = CharSet.Ansi)]
		internal static extern int SettingGetHandle(IntPtr root, string symbol_name, out IntPtr handle, out bool hasSetting);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSettingSetInt")]
		internal static extern int SettingSetInt(int sid, IntPtr handle, int value );

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecOpenImgFile", CharSet = CharSet.Unicode)]
		internal static extern int OpenImgFile(string filePath,	out IntPtr phIFile, int mode, IMFFormat fileType);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecGetImgFilePageCount")]
		internal static extern int GetImgFilePageCount(IntPtr hIFile, out int pPageCount);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecLoadImg")]
		internal static extern int LoadImg(int sid, IntPtr hIFile, out IntPtr phPage, int page );

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecLoadImgF", CharSet = CharSet.Unicode)]
		internal static extern int LoadImgF(int sid, string filePath, out IntPtr phPage, int page );


		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSaveImgF", CharSet = CharSet.Unicode)]
		internal static extern int SaveImgF(int sid, string filePath,
								IMFFormat format, IntPtr hPage, ImageIndex imageIndex, bool append);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecCloseImgFile")]
		internal static extern int CloseImgFile(IntPtr hIFile);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecPreprocessImg")]
		internal static extern int PreprocessImg(int sid, IntPtr hPage);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecRecognize")]
		internal static extern int Recognize( int sid, IntPtr hPage);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecMakePagesSearchable", CharSet = CharSet.Unicode)]
		internal static extern int MakePagesSearchable( int sid, string filePath, int formPage,
												ref IntPtr hPage, int nPage, ImageIndex iImg );

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetDTXTFormat")]
		internal static extern int SetDTXTFormat(int sid, DTXTOutputFormat format);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecConvert2DTXTEx", CharSet = CharSet.Unicode )]
		internal static extern int Convert2DTXTEx(int sid, IntPtr[] hPageArray, int count,
				ImageIndex imageIndex, string outputFilePath);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecFreeImg")]
		internal static extern int FreeImg(IntPtr hPage);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecFindLanguage", CharSet = CharSet.Unicode)]
		internal static extern int FindLanguage(string langName, out Languages pLanguage);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetLanguages")]
		internal static extern int SetLanguages(int sid, IntPtr languagegsPtr );

        /// <summary>
        /// Sets the given value to a specific key that was obtained from calling CreateSettingsCollection().
        /// <param Name="sid">Context ID Number used to set attributes</param>
        /// <param Name="compressionLevel"> 0-100 </param>
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetCompressionLevel")]
        internal static extern int SetCompressionLevel(int sid, int compressionLevel);

        /// <summary>
        /// Sets the given value to a specific key that was obtained from calling CreateSettingsCollection().
        /// <param Name="sid">Context ID Number used to set attributes</param>
        /// <param Name="quality"> 0-100 </param>
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetJPGQuality")]
        internal static extern int SetJPGQuality(int sid, int quality);

        /// <summary>
        /// Maps a native status code to RecErr by asking the library for the code's text and
        /// parsing that text as a RecErr. If the parse fails, UNEXPECTED_ERR is returned in place
        /// of throwing.
        /// </summary>
        internal static RecErr GetError(int errorCode)
		{
			RecErr err;
			if (!RecErr.TryParse(GetErrorString(errorCode), out err)) {
				return RecErr.UNEXPECTED_ERR;
			}
			return err;
		}

		/// <summary>
		/// Reads the pointer written by GetErrorInfo as a null-terminated ANSI string.
		/// </summary>
		private static string GetErrorString(int errorCode)
		{
			IntPtr errorCodeString;
			GetErrorInfo(errorCode, out errorCodeString);
			return Marshal.PtrToStringAnsi(errorCodeString);
		}

		/// <summary>
		/// Looks up the setting's handle by its symbol name from the root (IntPtr.Zero), and only
		/// if that lookup succeeds writes value into settings collection sid. The result is SUCCESS
		/// when both calls succeed, or else the code of the first failing call. Callers get this
		/// raw int, not a RecErr.
		/// </summary>
		internal static int SetSettingsInt(int sid, string symbol_name, int value) {
			IntPtr handle;
			bool hasSetting;
			int status = SettingGetHandle(IntPtr.Zero, symbol_name, out handle, out hasSetting);
			if (status == SUCCESS) {
				status = SettingSetInt(sid, handle, value);
				if (status != SUCCESS) {
					GetError(status);
				}
			} else {
				GetError(status);
			}
			return status;
		}

		/// <summary>
		/// Builds an unmanaged array of LANG_SIZE (127) 32-bit flags, one per language value, for
		/// SetLanguages. Every slot is zeroed first because AllocHGlobal leaves memory
		/// uninitialized, and then each listed language sets its own slot to 1. For example, {
		/// LANG_ENG, LANG_JPN } writes 1 at byte offsets 0 and 476 of the 508-byte block. An empty
		/// list gives all zeros. The caller owns the block and releases it with FreeLanguagesPtr.
		/// </summary>
		internal static IntPtr CreateLanguagesPtr(IEnumerable<Languages> languages) {
			int numofLangs = (int)Languages.LANG_SIZE;
			IntPtr languagegsPtr = Marshal.AllocHGlobal( 4 * numofLangs );
			for (int i=0; i < numofLangs; i++) {
				Marshal.WriteInt32(languagegsPtr, i*4, 0);
			}
			foreach (Languages lang in languages) {
				// Only values from 0 to LANG_SIZE-1 fit. A negative value such as LANG_AUTO, or
				// LANG_SIZE itself, is skipped. Duplicate entries just set the
				// same slot again.
				if ((int)lang < 0 || (int)lang >= numofLangs) continue;
				Marshal.WriteInt32(languagegsPtr, (int)lang*4, (int)LangEnabledFlag.LANG_ENABLED);
			}
			return languagegsPtr;
		}

		/// <summary>
		/// Does nothing for IntPtr.Zero. Any other pointer must come from CreateLanguagesPtr,
		/// because it is released with FreeHGlobal.
		/// </summary>
		internal static void FreeLanguagesPtr(IntPtr p) {
			if (p != IntPtr.Zero) Marshal.FreeHGlobal(p);
		}
	}
}
