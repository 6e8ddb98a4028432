/*
 * Binds a native Objective-C class whose class methods are sent JPEG or TIFF path lists, a
 * destination path and, for the secure variants, a password. Each binding method converts managed
 * strings to native NSString and NSArray objects and sends a class message through the runtime. It
 * then copies the returned NSString back and releases the native arguments. The native side
 * reports errors as an int written through an out parameter. The wrapper method turns that int
 * into a BrImgPDFError and adds a success flag based on whether a non-empty string came back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using AppKit;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using CoreAnimation;
using ApiDefinition;

namespace Elravo.Libraries.Mac.Binding
{
    /// <summary>
    /// Implicit values run from 0 for NoFile to 13 for ImageScanDocumentEndError, and native error
    /// ints are converted by value, so inserting or reordering members changes which name a code
    /// maps to.
    /// </summary>
    public enum BrImgPDFError : uint
    {
        NoFile, 
        NoDestinationPath, 
        DstPathEncodingError, 
        PasswordEncodingError, 
        OpenStreamWriterError, 
        CloseStreamWriterError, 
        ImageScanDocumentStartError, 
        SrcPathEncodingError, 
        FaxCompressionError, 
        PDLJpegImageLoaderCreateError, 
        ImageScanImageStartError, 
        ImageScanImageSetError, 
        ImageScanImageEndError, 
        ImageScanDocumentEndError, 
    }

    // @interface BrImgPDF : NSObject
    [Register ("BrImgPDF", true)]
    public unsafe class BrImgPDF : NSObject {
        /// <summary>
        /// Selector names; the handle fields below repeat these strings as literals, so a change
        /// must be made in both places.
        /// </summary>
        const string selJpegToHighCompressionPDFWithjpegArray_DestinationPath_Error_ = "jpegToHighCompressionPDFWithjpegArray:destinationPath:error:";
        const string selSecurePDFWithTiffArray_DestinationPath_Password_Error_ = "securePDFWithTiffArray:destinationPath:password:error:";
        const string selSecurePDFWithjpegArray_DestinationPath_Password_Error_ = "securePDFWithjpegArray:destinationPath:password:error:";

        static readonly IntPtr selJpegToHighCompressionPDFWithjpegArray_DestinationPath_Error_Handle = Selector.GetHandle ("jpegToHighCompressionPDFWithjpegArray:destinationPath:error:");
        static readonly IntPtr selSecurePDFWithTiffArray_DestinationPath_Password_Error_Handle = Selector.GetHandle ("securePDFWithTiffArray:destinationPath:password:error:");
        static readonly IntPtr selSecurePDFWithjpegArray_DestinationPath_Password_Error_Handle = Selector.GetHandle ("securePDFWithjpegArray:destinationPath:password:error:");

        /// <summary>
        /// Resolved once by name; the static methods send their messages to this class object, so
        /// they invoke Objective-C class methods.
        /// </summary>
        static readonly IntPtr class_ptr = Class.GetHandle ("BrImgPDF");

        public override IntPtr ClassHandle { get { return class_ptr; } }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        public BrImgPDF () : base (NSObjectFlag.Empty)
        {
            // True only when the runtime type lives in this assembly; a subclass from another
            // assembly sends init through SuperHandle so the registered native class's initializer
            // runs.
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                // InitializeHandle adopts the pointer returned by init as this object's native
                // handle.
                InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
            } else {
                InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
            }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected BrImgPDF (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected internal BrImgPDF (IntPtr handle) : base (handle)
        {
            // Wraps an existing native object whose handle the caller supplies; no init message is
            // sent.
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        /// <summary>
        /// Returns true only when the native call returns a non-empty string, and err carries the
        /// native code as sent back. Any exception, including one from a null list or path, yields
        /// false with err set to NoFile. For example, a returned path with code 0 gives true and
        /// NoFile, because 0 is NoFile's value.
        /// </summary>
        public static bool JpegToHighCompressionPDFWithJpegArray(IEnumerable<string> jpegFileList, string dstPath, out BrImgPDFError err)
		{
            bool rtn = false;
            try
            {
                int intErr;
                string strStatus = JpegToHighCompressionPDFWithjpegArray(jpegFileList.ToArray(), dstPath, out intErr);
                // Enum.ToObject does not throw for ints that have no named member, so an unknown
                // code passes through as an unnamed enum value.
                err = (BrImgPDFError)Enum.ToObject(typeof(BrImgPDFError), intErr);

                rtn = !String.IsNullOrEmpty(strStatus);
            }
            catch (Exception)
            {
                rtn = false;
                err = BrImgPDFError.NoFile;
            }
            return rtn;
        }



        // +(NSString *)jpegToHighCompressionPDFWithjpegArray:(NSArray *)jpegPathArray destinationPath:(NSString *)dstPath error:(int *)error;
        [Export("jpegToHighCompressionPDFWithjpegArray:destinationPath:error:")]
        public static string JpegToHighCompressionPDFWithjpegArray(string[] jpegPathArray, string dstPath, out int error)
        {
            // The null checks run before any native object is created, so nothing needs releasing
            // when they throw.
            if (jpegPathArray == null)
                throw new ArgumentNullException(nameof(jpegPathArray));
            if (dstPath == null)
                throw new ArgumentNullException(nameof(dstPath));

            var nsjpegPathArray = NSArray.FromStrings(jpegPathArray);
            // CreateNative returns an unmanaged NSString handle that this method owns and must
            // pass to ReleaseNative.
            var nsdstPath = NSString.CreateNative(dstPath);
            // out error gives native code the address of the managed int, which matches its int
            // pointer parameter; FromHandle copies the returned NSString into a managed string.
            var __ret = NSString.FromHandle(Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_out_Int32(class_ptr, selJpegToHighCompressionPDFWithjpegArray_DestinationPath_Error_Handle, nsjpegPathArray.Handle, nsdstPath, out error));
            // The native arguments are released only after the message returns, because the native
            // method reads them during the call.
            nsjpegPathArray.Dispose();
            NSString.ReleaseNative(nsdstPath);
            return __ret;
        }

        // +(NSString *)securePDFWithTiffArray:(NSArray *)tiffPathArray destinationPath:(NSString *)dstPath password:(NSString *)password error:(int *)error;
        [Export ("securePDFWithTiffArray:destinationPath:password:error:")]
        public static string SecurePDFWithTiffArray (string [] tiffPathArray, string dstPath, string password, out int error)
        {
            if (tiffPathArray == null)
                throw new ArgumentNullException ("tiffPathArray");
            if (dstPath == null)
                throw new ArgumentNullException ("dstPath");
            if (password == null)
                throw new ArgumentNullException ("password");
            var nstiffPathArray = NSArray.FromStrings (tiffPathArray);
            var nsdstPath = NSString.CreateNative (dstPath);
            var nspassword = NSString.CreateNative (password);
            // Uses the overload that takes three object arguments before the out int, in selector
            // order: paths, destination, password.
            var __ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_out_Int32 (class_ptr, selSecurePDFWithTiffArray_DestinationPath_Password_Error_Handle, nstiffPathArray.Handle, nsdstPath, nspassword, out error));
            nstiffPathArray.Dispose ();
            NSString.ReleaseNative (nsdstPath);
            NSString.ReleaseNative (nspassword);
            return __ret;
        }


        // +(NSString *)securePDFWithjpegArray:(NSArray *)jpegPathArray destinationPath:(NSString *)dstPath password:(NSString *)password error:(int *)error;
        [Export ("securePDFWithjpegArray:destinationPath:password:error:")]
        public static string SecurePDFWithjpegArray (string [] jpegPathArray, string dstPath, string password, out int error)
        {
            if (jpegPathArray == null)
                throw new ArgumentNullException ("jpegPathArray");
            if (dstPath == null)
                throw new ArgumentNullException ("dstPath");
            if (password == null)
                throw new ArgumentNullException ("password");
            var nsjpegPathArray = NSArray.FromStrings (jpegPathArray);
            var nsdstPath = NSString.CreateNative (dstPath);
            var nspassword = NSString.CreateNative (password);
            // Differs from the TIFF method only in the selector it sends.
            var __ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_out_Int32 (class_ptr, selSecurePDFWithjpegArray_DestinationPath_Password_Error_Handle, nsjpegPathArray.Handle, nsdstPath, nspassword, out error));
            nsjpegPathArray.Dispose ();
            NSString.ReleaseNative (nsdstPath);
            NSString.ReleaseNative (nspassword);
            return __ret;
        }


    }
}
