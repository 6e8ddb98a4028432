/*
 * Declares calls into the recognition API plus library and the types they exchange across the
 * native boundary. Each import returns an int status code, and most take a settings collection id
 * as sid. String arguments of the W entry points cross as UTF-16. ProcessPagesEx gives native code
 * a OneTouch_CB delegate to call back. GetRPPErrorList yields a pointer to a chain of RPPERRORS
 * records, which managed code copies one node at a time.
 */
using TSystemException=System.SystemException;
using System.Runtime.InteropServices;
using System;

namespace Elravo.Libraries.Converter.CSDK
{
	public class ApiPlus
	{
		/// <summary>
		/// Sequential layout makes PtrToStructure read rc, page, obj and next in this order from
		/// the native record, so reordering or adding fields shifts every later offset.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal class RPPERRORS
		{
			/// <summary>
			/// I4 takes the unsigned value bit for bit, so a code above Int32.MaxValue shows up
			/// here as a negative number.
			/// </summary>
			[MarshalAs(UnmanagedType.I4)] // ULONG = Unsigned32
			public Int32     rc;                       // return code
			[MarshalAs(UnmanagedType.I4)] // ULONG = Unsigned32
			public Int32     page;                     // page number

			private IntPtr obj;
			// next RPP error
			public IntPtr next;

			public string messageStr
			{
				// obj points to a UTF-16 message, and PtrToStringUni gives null when that pointer
				// is zero.
				get { return System.Runtime.InteropServices.Marshal.PtrToStringUni(obj); }
			}

			public RPPERRORS GetNext
			{
				get
				{
					// A zero next ends the chain, so calling GetNext until it returns null visits
					// each error once, and every step allocates a fresh managed copy.
					if (next != IntPtr.Zero)
						return Marshal.PtrToStructure<RPPERRORS>(next);
					return null;
				}
			}

			public static RPPERRORS PtrToThis(IntPtr ptr)
			{
				return Marshal.PtrToStructure<RPPERRORS>(ptr);
			}
		};

		/// <summary>
		/// These are dotted converter names, the kind of string taken as a format name; the
		/// trailing notes give the file type each one stands for.
		/// </summary>
		internal static string ConvertersText_Text			 = "Converters.Text.Text";		   // General text file (*.txt)
		internal static string ConvertersText_TextWithLinebreaks = "Converters.Text.TextWithLinebreaks"; // General text file with linebreaks
		internal static string ConvertersText_UText			 = "Converters.Text.UText";		   // Unicode text file
		internal static string ConvertersText_UTextWithLinebreaks= "Converters.Text.UTextWithLinebreaks";// Unicode text file with linebreaks
		internal static string ConvertersText_RTF2000			 = "Converters.Text.RTF2000";		   // Rich Text Format
		internal static string ConvertersText_HTML40			 = "Converters.Text.Html40";		   // Hypertext Markup Language
		internal static string ConvertersText_HTML32			 = "Converters.Text.Html32";		   // Hypertext Markup Language


		/// <summary>
		/// Cdecl matches the native caller, and because the delegate gives no CharSet the text
		/// argument arrives as ANSI.
		/// </summary>
		[System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool OneTouch_CB(
							   bool hasMore,					// whether there are more pages to process || トータルワンタッチのために必要なのでメソッドは消さないでください
							   System.IntPtr context,	        // context                                || トータルワンタッチのために必要なのでメソッドは消さないでください
							   string _notUsed	                // progress text to display               || トータルワンタッチのために必要なのでメソッドは消さないでください
		 );

		const string dllname = "OmniPage-CSDK-RunTime.framework/Versions/Current/Libraries/librecapiplus.dylib";

		// These functions corresspond to functions in Recognition API plus.
		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecInitPlusW", CharSet = CharSet.Unicode)]
		internal extern static int InitPlus(string companyName, string productName);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecQuitPlus")]
		internal extern static int QuitPlus();

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecSetOutputFormatW", CharSet = CharSet.Unicode)]
		internal extern static int SetOutputFormat(int sid, string formatName);

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecSetOutputLevel")]
		internal extern static int SetOutputLevel(int sid, OutputLevel outputLevel);

		/// <summary>
		/// imageFiles crosses as an array of UTF-16 string pointers and callback as a function
		/// pointer, which the marshaler keeps alive only while this call runs.
		/// </summary>
		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecProcessPagesExW", CharSet = CharSet.Unicode)]
		internal extern static int ProcessPagesEx(
							 int			sid,
							 string			documentFile,
							 string[]		imageFiles,
							 [MarshalAs(UnmanagedType.FunctionPtr)] OneTouch_CB callback
				   );

		[DllImport(dllname, CallingConvention = CallingConvention.Cdecl, EntryPoint = "RecGetRPPErrorList")]
		internal extern static int GetRPPErrorList(out IntPtr rppErrs); // 返れべき値の代入できるようポインターに
	}
}
