/*
 * Declares P/Invoke entry points into the Objective-C runtime so bindings can send messages to
 * native objects and classes. Each objc_msgSend overload sends a selector straight to its
 * receiver. Each objc_msgSendSuper overload sends it to the superclass implementation instead. The
 * overloads differ only in their argument lists, which match each native signature, and an out int
 * stands for a trailing int pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace ApiDefinition
{
	internal class Messaging
	{
		/// <summary>
		/// Compared with the assembly of an object's runtime type to decide whether calls go
		/// straight to the object or through its superclass.
		/// </summary>
		internal static System.Reflection.Assembly this_assembly = typeof (Messaging).Assembly;

		/// <summary>
		/// Absolute path of the system library that exports both message-send functions.
		/// </summary>
		const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		// objc_msgSend

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public extern static IntPtr IntPtr_objc_msgSend (IntPtr receiever, IntPtr selector);

		// objc_msgSendSuper

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public extern static IntPtr IntPtr_objc_msgSendSuper (IntPtr receiever, IntPtr selector);

		// objc_msgSend

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public extern static IntPtr IntPtr_objc_msgSend_IntPtr (IntPtr receiever, IntPtr selector, IntPtr arg1);

		// objc_msgSendSuper

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public extern static IntPtr IntPtr_objc_msgSendSuper_IntPtr (IntPtr receiever, IntPtr selector, IntPtr arg1);

		// objc_msgSend

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public extern static IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_out_Int32 (IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, out int arg3);

		// objc_msgSendSuper

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public extern static IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_out_Int32 (IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, out int arg3);

		// objc_msgSend

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public extern static IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_out_Int32 (IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, IntPtr arg3, out int arg4);

		// objc_msgSendSuper

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public extern static IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_out_Int32 (IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, IntPtr arg3, out int arg4);

	}
}
