/*
 * Wraps a native Objective-C class, looked up by name through objc_getClass, and sends it messages
 * through objc_msgSend to build PDF files from lists of TIFF or JPEG file paths. BrImgPDFImp turns
 * .NET strings into native NSArray and CFString handles, makes the call, turns the returned string
 * handle back into a managed string, and releases the strings it created. BrImgPDF is the public
 * entry point: it creates a new BrImgPDFImp per call. For JPEG conversion, PDFOptionPtr copies a
 * managed PDFOption into unmanaged memory laid out as BrPDFOption, and that memory must stay
 * undisposed until the native call returns. ConvertToPDF maps the native integer error onto
 * BrImgPDFError and reports success when the returned string is non-empty.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.Runtime.InteropServices;
using CoreFoundation;

namespace Elravo.Libraries.Mac.Binding
{

    /// <summary>
    /// Passed to native code as a uint, with values 0 through 4 in declaration order.
    /// </summary>
    public enum PdfType : uint
    {
        PDF_Def,
        PDF_Rc4_40,
        PDF_HighComp,
        PDF_Aes256,
        PDF_A,
    }

    /// <summary>
    /// Native-side layout of a colour profile: a size and a pointer to unmanaged bytes that
    /// PDFOptionPtr allocates and owns.
    /// </summary>
    public struct BrColorProfile {
        public uint dwSize;
        public IntPtr lpData;
    }

    /// <summary>
    /// Marshalled field by field by StructureToPtr, so field order and types must match the native
    /// structure; sPassword holds a native string handle, not managed text.
    /// </summary>
    public struct BrPDFOption {
        public IntPtr sPassword;
        public ColorType eColorType;
        public BrColorProfile strColorColorProfile;
        public BrColorProfile strMonoColorProfile;
    }

    /// <summary>
    /// Numbering starts at 1, so the zero value of a fresh BrPDFOption matches no named member.
    /// </summary>
    public enum ColorType : uint {
        Mono = 1,
        Color,
    }

    /// <summary>
    /// Values count up from 0 in declaration order; ConvertToPDF casts the native int error onto
    /// this enum, so reordering members changes what each code means.
    /// </summary>
    public enum BrImgPDFError : uint {
        NoError,
        InvalidParameter,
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
        NoColorProfile,
        Unsupported,
    }

    /// <summary>
    /// Each Export string must match the selector text that BrImgPDFImp passes to
    /// Selector.GetHandle for the same method.
    /// </summary>
    interface IBrImgPDF
    {
        [Export("securePDFWithTiffArray:destinationPath:password:error:")]
        string SecurePDFWithTiffArray(string[] tiffPathArray, string destinationPath, string password, out int error);

        [Export("PDFWithTiffArray:destinationPath:error:")]
        string PDFWithTiffArray(string[] tiffPathArray, string destinationPath, out int error);

        [Export("convertToPDF:dstPath:pdfType:pdfOption:error:")]
        string ConvertToPDF(string[] jpegPathArray, string dstPath, PdfType pdfType, IntPtr pdfOption, out int error);
    }

    public class BrImgPDFImp : IBrImgPDF
    {
        private const string class_name = "BrImgPDF";

        [DllImport("libBrImgPDF.dylib")]
        static extern IntPtr objc_getClass(string objc_className);

        /// <summary>
        /// Resolved once per instance when it is constructed; since BrImgPDF builds a new instance
        /// per call, the lookup repeats on every call.
        /// </summary>
        private IntPtr class_handle = objc_getClass(class_name);

        /// <summary>
        /// Each objc_msgSend overload matches the argument list of one selector; the out int passes
        /// the address that receives the native error code.
        /// </summary>
        [DllImport("libBrImgPDF.dylib", EntryPoint = "objc_msgSend")]
        static extern IntPtr objc_msgSend(IntPtr receiver, IntPtr selector, IntPtr tiffPathArray, IntPtr destinationPath, IntPtr password, out int error);

        [DllImport("libBrImgPDF.dylib", EntryPoint = "objc_msgSend")]
        static extern IntPtr objc_msgSend(IntPtr receiver, IntPtr selector, IntPtr tiffPathArray, IntPtr destinationPath, out int error);

        [DllImport("libBrImgPDF.dylib", EntryPoint = "objc_msgSend")]
        static extern IntPtr objc_msgSend(IntPtr receiver, IntPtr selector, IntPtr jpegPathArray, IntPtr dstPath, PdfType pdfType, IntPtr pdfOption, out int error);

        public string SecurePDFWithTiffArray(string[] tiffPathArray, string destinationPath, string password, out int error)
        {
            // The using block disposes the NSArray after the call, and the finally block releases
            // the native strings even if the call throws.
            using(NSArray  array=NSArray.FromStrings(tiffPathArray))
            {
                var destPath = CFString.CreateNative(destinationPath);
                var pass = CFString.CreateNative(password);
                try
                {
                    var selector = Selector.GetHandle("securePDFWithTiffArray:destinationPath:password:error:");
                    var ret = objc_msgSend(class_handle, selector, array.Handle, destPath, pass, out error);

                    // A zero handle from the native side converts to null, which ConvertToPDF
                    // counts as failure.
                    return CFString.FromHandle(ret);
                }
                finally{
                    CFString.ReleaseNative(destPath);
                    CFString.ReleaseNative(pass);
                }
            }
        }

        public string PDFWithTiffArray(string[] tiffPathArray, string destinationPath, out int error)
        {
            using(NSArray  array=NSArray.FromStrings(tiffPathArray))
            {
                var destPath = CFString.CreateNative(destinationPath);
                try
                {
                    var selector = Selector.GetHandle("PDFWithTiffArray:destinationPath:error:");
                    var ret = objc_msgSend(class_handle, selector, array.Handle, destPath, out error);

                    return CFString.FromHandle(ret);
                }
                finally{
                    CFString.ReleaseNative(destPath);
                }
            }
        }

        public string ConvertToPDF(string[] jpegPathArray, string dstPath, PdfType pdfType, IntPtr pdfOption, out int error)
        {
            using(NSArray  array=NSArray.FromStrings(jpegPathArray))
            {
                var dest = CFString.CreateNative(dstPath);
                try
                {
                    var selector = Selector.GetHandle("convertToPDF:dstPath:pdfType:pdfOption:error:");
                    var ret = objc_msgSend(class_handle, selector, array.Handle, dest, pdfType, pdfOption, out error);

                    return CFString.FromHandle(ret);
                }
                finally{
                    CFString.ReleaseNative(dest);
                }
            }
        }
    }

    public class BrImgPDF
    {
        /// <summary>
        /// Each call builds a new BrImgPDFImp, so no state is shared between calls.
        /// </summary>
        public static string PDFWithTiffArray(string[] tiffPathArray, string destinationPath, out int error)
        {
            var api = new BrImgPDFImp();
            return api.PDFWithTiffArray(tiffPathArray, destinationPath, out error);
        }

        public string SecurePDFWithTiffArray(string[] tiffPathArray, string destinationPath, string password, out int error)
        {
            var api = new BrImgPDFImp();
            return api.SecurePDFWithTiffArray(tiffPathArray, destinationPath, password, out error);
        }

        /// <summary>
        /// dwSize is sent to native code as given, while the buffer size comes from pData.Length,
        /// so pData must be non-null whenever the profile object is set.
        /// </summary>
        public class ColorProfile
        {
            public uint dwSize;
            public byte[] pData;
        }

        public class PDFOption
        {
            public string sPassword;
            public ColorType eColorType;
            public ColorProfile strColorColorProfile;
            public ColorProfile strMonoColorProfile;
        }



        /// <summary>
        /// Owns every unmanaged allocation behind one BrPDFOption pointer and frees them all in
        /// Dispose.
        /// </summary>
        public class PDFOptionPtr : IDisposable
        {
           IntPtr _option=IntPtr.Zero;

            IntPtr _profileBufferColor=IntPtr.Zero;
            IntPtr _profileBufferMono=IntPtr.Zero;
            IntPtr _password=IntPtr.Zero;

            public PDFOptionPtr(PDFOption option)
            {

                // With a null option every field stays zero, so the native call receives a null
                // option pointer.
                if (option!=null)
                {
                    // Created natively here and freed in Dispose through NSString.ReleaseNative.
                    _password=(IntPtr)CFString.CreateNative(option.sPassword);
                    
                    BrPDFOption optionType = new BrPDFOption();
                    optionType.sPassword = _password;
                    optionType.eColorType = option.eColorType;

                    if (option.strColorColorProfile!=null)
                    {
                        // The buffer is sized to the array, so a 3144-byte profile array allocates
                        // and copies exactly 3144 bytes.
                        _profileBufferColor = Marshal.AllocHGlobal(option.strColorColorProfile.pData.Length);
                        Marshal.Copy(option.strColorColorProfile.pData, 0, _profileBufferColor, option.strColorColorProfile.pData.Length);    

                        optionType.strColorColorProfile=new BrColorProfile();
                        optionType.strColorColorProfile.dwSize=option.strColorColorProfile.dwSize;
                        optionType.strColorColorProfile.lpData=_profileBufferColor;
                    }

                    if (option.strMonoColorProfile!=null)
                    {
                        _profileBufferMono = Marshal.AllocHGlobal(option.strMonoColorProfile.pData.Length);
                        Marshal.Copy(option.strMonoColorProfile.pData, 0, _profileBufferMono, option.strMonoColorProfile.pData.Length);    

                        optionType.strMonoColorProfile=new BrColorProfile();
                        optionType.strMonoColorProfile.dwSize=option.strMonoColorProfile.dwSize;
                        optionType.strMonoColorProfile.lpData=_profileBufferMono;
                    }

                    // StructureToPtr gets false because freshly allocated memory holds no earlier
                    // structure whose contents would need freeing.
                    _option = Marshal.AllocHGlobal(Marshal.SizeOf(optionType));
                    Marshal.StructureToPtr(optionType,_option, false);
                }
            }

            /// <summary>
            /// The pointer is only valid until Dispose; a null option yields IntPtr.Zero.
            /// </summary>
            public static explicit operator IntPtr(PDFOptionPtr option)
            {
                return option._option;
            }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Each buffer is freed at most once: zeroing the field and setting disposedValue make
        /// later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    if (_option != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(_option);
                        _option=IntPtr.Zero;
                    }

                    if (_profileBufferColor != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(_profileBufferColor);
                        _profileBufferColor = IntPtr.Zero;
                    }

                    if (_profileBufferMono != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(_profileBufferMono);
                        _profileBufferMono = IntPtr.Zero;
                    }

                    if (_password!=IntPtr.Zero)
                    {
                        NSString.ReleaseNative(_password);
                        _password=IntPtr.Zero;
                    }

                disposedValue = true;
                }
            }

            public void Dispose()
            {
                Dispose(true);
            }
        #endregion
        }

        /// <summary>
        /// Returns true when the native side returns a non-empty string; err carries the native
        /// error code alongside.
        /// </summary>
        public  static bool ConvertToPDF(
            System.Collections.Generic.IEnumerable<string> jpegFileList,
            string dstPath,
            PdfType pdfType,
            PDFOption option,
            out BrImgPDFError err
            )
        {

                bool ret=false;
            try
            {
                var api = new BrImgPDFImp();

                // The using block keeps the option memory alive through the native call and frees
                // it once the call returns or throws.
                using(var cOption=new PDFOptionPtr(option))
                {
                    // Materializes the sequence because NSArray.FromStrings takes an array.
                    var fileList = System.Linq.Enumerable.ToArray(jpegFileList);            
                    int result;
                    var sts = api.ConvertToPDF(fileList, dstPath, pdfType, (IntPtr)cOption, out result);
                    // Enum.ToObject maps the raw code, for example 16 to NoColorProfile; a code
                    // with no member still converts, just without a name.
                    err = (BrImgPDFError)Enum.ToObject(typeof(BrImgPDFError), result);
                    ret=string.IsNullOrEmpty(sts)==false;
                }
            }
            catch
            {
                // Any exception from marshalling or the native call ends here with false while err
                // reads NoError, so callers must check the return value, not err alone.
                ret=false;
                err = BrImgPDFError.NoError;
            }

                return ret;
        }

    }

}
