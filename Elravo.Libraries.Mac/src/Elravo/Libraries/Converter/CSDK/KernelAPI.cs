/*
 * Declares calls into the kernel recognition library and adds helpers around them. Native errors
 * come back as int codes. GetError asks the library for a code's name and maps that name onto a
 * RecErr member. SetSettingsInt resolves a setting by its symbol name to a handle, then writes an
 * int through that handle for one settings collection. Language choices go to native code as an
 * unmanaged flag table, which CreateLanguagesPtr builds and FreeLanguagesPtr releases.
 */
using TSystemException=System.SystemException;
using err_t = Elravo.Libraries.Converter.CSDK.RecErr;
using FileFormat = Elravo.Libraries.Converter.CSDK.IMFFormat;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static Elravo.Libraries.Converter.CSDK.KernelAPI;

namespace Elravo.Libraries.Converter.CSDK
{
	// Summary:
	//     Kernel API class
	public class KernelAPI
	{
		const string dllname = "OmniPage-CSDK-RunTime.framework/Versions/Current/Libraries/libkernelapi.dylib";
		/// <summary>
		/// The out pointer receives ANSI text naming the code, which GetErrorString reads.
		/// </summary>
		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecGetErrorInfo")]
		internal extern static int GetErrorInfo(int errorCode, out IntPtr errorCodeString);

		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetLicenseW")]
		internal extern static int SetLicense(string licenseFile, string oemCode);

		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecInitW")]
		internal extern static int Init(string companyName, string productName);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecQuit")]
		internal extern static int Quit();

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecCreateSettingsCollection")]
		internal extern static int CreateSettingsCollection(int sid);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecDeleteSettingsCollection")]
		internal extern static int DeleteSettingsCollection(int sid);

		/// <summary>
		/// CharSet Ansi sends symbol_name as narrow text, unlike the W imports, and the out bool is
		/// marshalled as a 4-byte value.
		/// </summary>
		[DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSettingGetHandle")]
		internal extern static int SettingGetHandle(IntPtr root, string symbol_name, out IntPtr handle, out bool hasSetting);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSettingSetInt")]
		internal extern static int SettingSetInt(int sid, IntPtr handle, int value);

		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecOpenImgFileW")]
		internal extern static int OpenImgFile(string filePath, out IntPtr phIFile, int mode, FileFormat fileType);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecGetImgFilePageCount")]
		internal extern static int GetImgFilePageCount(IntPtr hIFile, out int pPageCount);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecLoadImg")]
		internal extern static int LoadImg(int sid, IntPtr hIFile, out IntPtr phPage, int page);

		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecLoadImgFW")]
		internal extern static int LoadImgF(int sid, string filePath, out IntPtr phPage, int page);

		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSaveImgFW")]
		internal extern static int SaveImgF(int sid, string filePath, FileFormat format, IntPtr hPage, ImageIndex imageIndex, bool append);

		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSaveImg")]
		internal extern static int SaveImg(int sid, IntPtr hIFile, FileFormat format, IntPtr hPage, ImageIndex imageIndex, bool append);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecCloseImgFile")]
		internal extern static int CloseImgFile(IntPtr hIFile);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecPreprocessImg")]
		internal extern static int PreprocessImg(int sid, IntPtr hPage);

		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecRecognizeW")]
		internal extern static int Recognize(int sid, IntPtr hPage, string filename);

		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecMakePagesSearchableW")]
		internal extern static int MakePagesSearchable(int sid, string filePath, int formPage, ref IntPtr hPage, int nPage, ImageIndex iImg);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetDTXTFormat")]
		internal extern static int SetDTXTFormat(int sid, DTXTOutputFormat format);

		/// <summary>
		/// The array crosses as a pointer to its first handle, and count is passed separately from
		/// the array's length.
		/// </summary>
		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecConvert2DTXTExW")]
		internal extern static int Convert2DTXTEx(int sid, IntPtr[] hPageArray, int count, ImageIndex imageIndex, string outputFilePath);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecFreeImg")]
		internal extern static int FreeImg(IntPtr hPage);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecRotateImg")]
		internal extern static int RotateImg(int sid, IntPtr hPage, ImageRotate Rotation);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetImgDeskew")]
		internal extern static int SetDeskewMode(int sid, ImageDeskew deskewMode);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetImgRotation")]
		internal extern static int SetRotationMode(int sid, ImageRotate rotationMode);

		[DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecFindLanguageW")]
		internal extern static int FindLanguage(string langName, out Languages pLanguage);


		/// <summary>
		/// Takes an unmanaged block such as the flag table built by CreateLanguagesPtr.
		/// </summary>
		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetLanguages")]
		internal extern static int SetLanguages(int sid, IntPtr languagegsPtr);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetCompressionLevel")]
		internal extern static int SetCompressionLevel(int sid, int compressionLevel);


		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "kRecSetJPGQuality")]
		internal extern static int SetJPGQuality(int sid, int quality);



		/// <summary>
		/// Status codes are compared against SUCCESS, which is 0.
		/// </summary>
		internal static int SUCCESS = 0;
		internal static int IMGF_READ = 0;
		internal static int IMGF_RDWR = 2;
		internal static int IMGF_NEXTPAGE = -1;
		internal static int IMGF_FIRSTPAGE = 0;
		internal static int CustomCompressionLevel = 0;

		/// <summary>
		/// Enum.TryParse matches the text against RecErr member names, case-sensitively. A matching
		/// name gives that member, and a null or unmatched string gives UNEXPECTED_ERR. Numeric
		/// text would parse to that number even if no member has it.
		/// </summary>
		internal static RecErr GetError(int errorCode)
		{
			RecErr err;
			if (Enum.TryParse(GetErrorString(errorCode), out err) == false)
				return RecErr.UNEXPECTED_ERR;
			return err;
		}

		private static string GetErrorString(int errorCode)
		{
			IntPtr p;
			// p is read whatever ret holds, and PtrToStringAnsi turns a zero pointer into null.
			int ret = GetErrorInfo(errorCode, out p);
			return Marshal.PtrToStringAnsi(p);
		}

		// Summary:
		//     Utility function to set default even if it does not exist in profiles
		internal static int SetSettingsInt(int sid, string symbol_name, int value)
		{
			bool hasSetting;
			// The handle is used only when the lookup returns SUCCESS; otherwise the lookup's code
			// is returned unchanged.
			int rc = SettingGetHandle(IntPtr.Zero, symbol_name, out IntPtr handle, out hasSetting);
			if (rc == SUCCESS)
			{
				// When both calls give 0 the method returns 0, and a failed set returns the set
				// call's code, so the caller always gets the first failing code.
				rc = SettingSetInt(sid, handle, value);
				if (rc != SUCCESS)
				{
					// The RecErr from GetError is discarded, and only the int code reaches the
					// caller.
					GetError(rc);
				}
				return rc;
			}
			GetError(rc);
			return rc;
		}

		/// <summary>
		/// Builds a 127-slot Int32 flag table indexed by Languages value, where 1 enables a
		/// language. For example, language 3 writes 1 at byte offset 12. A value outside 0 to 126,
		/// such as LANG_AUTO, is skipped. Duplicates just rewrite the same flag, and an empty sequence leaves all flags at 0.
		/// The caller must release the block with FreeLanguagesPtr.
		/// </summary>
		internal static IntPtr CreateLanguagesPtr(IEnumerable<Languages> languages)
		{
			const int LANG_COUNT = 127;
			// AllocHGlobal does not clear memory, so the loop below writes 0 to each of the 127
			// slots before any flag is set.
			IntPtr p = Marshal.AllocHGlobal(LANG_COUNT * sizeof(Int32)); // 4 * 127
			for (int i = 0; i < LANG_COUNT; i++)
			{
				Marshal.WriteInt32(p, i * sizeof(Int32), (int)0);
			}
			foreach (var lang in languages)
			{
				// The bound keeps each write inside the 508-byte block; the largest accepted
				// value, 126, writes at offset 504.
				if ((int)lang < 0 || (int)lang >= LANG_COUNT) continue;
				Marshal.WriteInt32(p, (int)lang * sizeof(Int32), (int)1);
			}
			return p;
		}

		/// <summary>
		/// Releases a block from CreateLanguagesPtr, and passing IntPtr.Zero does nothing.
		/// </summary>
		internal static void FreeLanguagesPtr(IntPtr p)
		{
			if (p != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(p);
			}
		}
	}
}
