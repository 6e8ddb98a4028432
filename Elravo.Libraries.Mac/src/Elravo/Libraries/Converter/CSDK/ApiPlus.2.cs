/*
 * Declares managed entry points into a native text-engine library, the format names that
 * SetOutputFormat accepts, a list node type for per-page errors, and the callback type that
 * ProcessPagesEx calls. The declarations fix signatures and marshalling only, and no order of
 * calls is checked here.
 */
using System;
using System.Runtime.InteropServices;

namespace Elravo.Libraries.Converter.CSDK
{
	// librecapiTextEngine.h
	public class ApiPlus
	{
		#region ConvertersText

		/// <summary>
		/// Passed as formatName to SetOutputFormat, which sends it as UTF-16 because that import
		/// uses CharSet.Unicode.
		/// </summary>
		internal static String ConvertersText_Text             = "Converters.Text.Text";
		internal static String ConvertersText_TextWithLinebreaks	= "Converters.Text.TextWithLinebreaks";
		internal static String ConvertersText_UText            = "Converters.Text.UText";
		internal static String ConvertersText_UTextWithLinebreaks	= "Converters.Text.UTextWithLinebreaks";
		internal static String ConvertersText_RTF2000          = "Converters.Text.RTF2000";
		internal static String ConvertersText_HTML40           = "Converters.Text.Html40";
		internal static String ConvertersText_HTML32           = "Converters.Text.Html32";

		#endregion

		/// <summary>
		/// Framework-relative path to the native library, which every import in this class resolves
		/// through.
		/// </summary>
		private const string dllname = "Nuance-OmniPage-CSDK-RunTime.framework/Versions/Current/Libraries/librecapiplus.dylib";
		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecInitPlus", CharSet = CharSet.Unicode)]
		internal static extern int InitPlus(string companyName, string productName);

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecQuitPlus")]
		internal static extern int QuitPlus();

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecSetOutputFormat", CharSet = CharSet.Unicode)]
		internal static extern  int SetOutputFormat  ( int sid, String formatName );

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecSetOutputLevel")]
		internal static extern  int SetOutputLevel  ( int sid, OutputLevel outputLevel );

		/// <summary>
		/// The callback is marshalled as a Cdecl function pointer, so the delegate instance must
		/// stay referenced while native code may call it, or the garbage collector can reclaim it.
		/// </summary>
		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecProcessPagesEx", CharSet = CharSet.Unicode)]
		internal static extern int ProcessPagesEx  ( int sid, string documentFile, string[] imageFiles, [MarshalAs(UnmanagedType.FunctionPtr)]OneTouch_CB callback );

		[DllImport (dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecGetRPPErrorList")]
		internal static extern int GetRPPErrorList( out IntPtr rppErrs );

		/// <summary>
		/// One node of a native error list, laid out in field order so that rc, page, obj and next
		/// match the native layout. Start with PtrToThis on the pointer from GetRPPErrorList and
		/// follow GetNext until it returns null. Each step copies a node into a new managed object.
		/// </summary>
		[StructLayout (LayoutKind.Sequential)]
		internal class RPPERRORS
		{
			/// RecErr
			[MarshalAs (UnmanagedType.I4)]
			public int rc;
			[MarshalAs (UnmanagedType.I4)]
			public int page;
			private IntPtr obj;
			public IntPtr next;
			public string messageStr { get { return Marshal.PtrToStringUni (this.obj); } }
			public RPPERRORS GetNext { get {
					if (this.next != IntPtr.Zero) {
						return Marshal.PtrToStructure<RPPERRORS>(this.next);
					}
					return null;
				} 
			}
			public static RPPERRORS PtrToThis( IntPtr ptr ) {
				return Marshal.PtrToStructure<RPPERRORS>(ptr);
			}
		}

		[UnmanagedFunctionPointerAttribute (CallingConvention.Cdecl)]
		public delegate bool OneTouch_CB ( bool hasMore, IntPtr context, string _notUsed);
	}
}
