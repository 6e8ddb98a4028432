using Elravo.Common.DI;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Converter;
using System;
using System.IO;
using System.Runtime.InteropServices;
using static Elravo.Libraries.Converter.ImageConverter;
using ConvertError = Elravo.Libraries.Converter.ImageConverter.ConvertError;
using FileImage = Elravo.Libraries.Converter.ImageConverter.FileImage;

namespace Elravo.Libraries.WinDesktop.Converter {
    /// <summary>
    /// Single shared writer that builds one PDF at a time through the native library: Open, then
    /// Insert, then Close. Any failure resets it through DoPostAction.
    /// </summary>
    public class LimitedSequentialPDFImageConverter {
        private static LimitedSequentialPDFImageConverter instance;

        private string tempPDFDirectoryPath;
        private string tempPDFFilePath;
        private string outputFilePath;
        private NativeMethods.COLOR_PROFILE pColorProfile;
        private readonly object lockObject = new object();

        public static LimitedSequentialPDFImageConverter GetInstance()
        {
            // Not locked, so two first calls on different threads could each create an instance.
            var i = instance ?? new LimitedSequentialPDFImageConverter();
            instance = i;
            return i;
        }

        public bool IsOpened { get; private set; }

        private LimitedSequentialPDFImageConverter()
        {
        }

        public ImageConverter.ConvertError Open(ImageFormatConvertParam param, byte[] colorProfileForColor, byte[] colorProfileForMono, string password, string outputFilePath, string workPath = null)
        {
            // Only the open flag is guarded; a second Open while one is in progress fails instead
            // of sharing the native PDF.
            lock (lockObject) {
                if (IsOpened) {
                    return ConvertError.PDFOpenError;
                }
                IsOpened = true;
            }

            // setup color profiles
            pColorProfile = new NativeMethods.COLOR_PROFILE();
            // DoPostAction frees only non-zero pointers, so both start at zero before any early
            // return.
            pColorProfile.color.lpData = IntPtr.Zero;
            pColorProfile.mono.lpData = IntPtr.Zero;

            this.outputFilePath = outputFilePath;

            // set pdf directory and file path
            //
            // directory : a work directory which is the parent of PDF file
            // file : a temporary pdf file in directory
            //
            if (string.IsNullOrEmpty(workPath)) {
                // Without a work path, a fresh unique folder under the temp path is used;
                // DoPostAction deletes this folder recursively, including a caller-supplied work
                // path.
                this.tempPDFDirectoryPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            }
            else {
                this.tempPDFDirectoryPath = workPath;
            }

            try {
                // create temporary directory
                Directory.CreateDirectory(this.tempPDFDirectoryPath);

                // create a temporary pdf file under the directory
                this.tempPDFFilePath = Path.Combine(this.tempPDFDirectoryPath, "_" + Path.ChangeExtension(Path.GetRandomFileName(), "pdf"));

                // Open the temporary pdf file as OverWrite mode
                // OverWrite flag equals True.
                if (!NativeMethods.BrImgPdfOpenOverWrite(this.tempPDFFilePath, true)) {
                    Elravo.Common.Log.LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.Error, "PDFOpenError", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, null).Wait();
                    // 259 and 247 mirror the classic Windows limits for full file paths and
                    // directory paths, so an over-long path is reported as too long rather than as
                    // a generic open error.
                    if (this.tempPDFFilePath.Length > 259 || Path.GetDirectoryName(this.tempPDFFilePath).Length > 247)
                    {
                        DoPostAction();
                        return ConvertError.PDFPathTooLong;
                    }
                    else {
                        DoPostAction();
                        return ConvertError.PDFOpenError;
                    }
                }

                // setup the output pdf file
                if (!string.IsNullOrEmpty(password)) {
                    // set password
                    SetupBrImgPDF(3u, password);

                }
                else {
                    // Type codes passed to setup here: 0 is the default, 2 is high compression and
                    // 3 is password. PDFA with both profiles uses 4.
                    if (param.OutputFileType == FileType.PDF) {

                        if(param.UseHighCompressionModeForPdf)
                        {
                            SetupBrImgPDF(2u, null);
                        }
                        else {
                            // Barcode-utility support is requested only for non-searchable output.
                            SetupBrImgPDF(0u, null, !param.CsdkParameter.IsSearchable && param.CreateBarcodeUtilitySupportedPdf);
                        }
                    }
                    else if (param.OutputFileType == FileType.PDFA) {

                        // Apply an Universal Color Profile files into an output PDF file
                        if (colorProfileForColor != null && colorProfileForMono != null) {

                            // JPEG color profile for color images
                            pColorProfile.color.dwSize = (uint)colorProfileForColor.Length;
                            // Unmanaged copies are needed because the native call reads the
                            // profile pointers; DoPostAction frees them.
                            pColorProfile.color.lpData = Marshal.AllocHGlobal((int)pColorProfile.color.dwSize);
                            Marshal.Copy(colorProfileForColor, 0, pColorProfile.color.lpData, colorProfileForColor.Length);
                            // JPEG color profile for mono images
                            pColorProfile.mono.dwSize = (uint)colorProfileForMono.Length;
                            pColorProfile.mono.lpData = Marshal.AllocHGlobal((int)pColorProfile.mono.dwSize);
                            Marshal.Copy(colorProfileForMono, 0, pColorProfile.mono.lpData, colorProfileForMono.Length);

                            // setup the PDF file in the SPDF mode
                            SetupBrImgPDF(4u, null);

                            // set 2 color profiles to a PDF
                            if (!NativeMethods.BrImgPdfSetColorProfile(ref pColorProfile)) {
                                // A failed profile call is only logged, and the PDF continues
                                // without the profiles.
                                Elravo.Common.Log.LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.Error, "BrImageSetColorProfile is failed.", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, null).Wait();
                            }
                        }
                        else {

                            // Without both color profiles, use the default PDF setting.
                            SetupBrImgPDF(0u, null);
                        }
                    }
                    else {
                        DoPostAction();
                        Elravo.Common.Log.LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.Error, "Invalid OutputFileType Error", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, null).Wait();
                        // Any other output type is rejected with the setup error code after
                        // cleanup.
                        return ConvertError.PDFPasswordSetupError;
                    }
                }
            }
            catch (PDFConvertException ex) when (ex.Error == ConvertError.PDFPasswordSetupError)
            {
                DoPostAction();
                Elravo.Common.Log.LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.Error, "Parameter Setup Error " + ex.Message, Elravo.Common.Log.LogOutput.TypeMethodTrace, null, Elravo.Common.Log.LogOutput.oc(new object[]{ex})).Wait();
                return ConvertError.PDFPasswordSetupError; 
            }
            catch {
                DoPostAction();
                return ConvertError.PDFOpenError;
            }

            return ConvertError.Success;
        }
        
        /// <summary>
        /// Release the resources and initialize the parameters
        /// </summary>
        public void DoPostAction()
        {
            NativeMethods.BrImgPdfClose();

            if (pColorProfile.color.lpData != IntPtr.Zero) {
                Marshal.FreeHGlobal(pColorProfile.color.lpData);
                pColorProfile.color.lpData = IntPtr.Zero;
            }

            if (pColorProfile.mono.lpData != IntPtr.Zero) {
                Marshal.FreeHGlobal(pColorProfile.mono.lpData);
                pColorProfile.mono.lpData = IntPtr.Zero;
            }

            try {
                // delete the temporary pdf file
                if (Directory.Exists(this.tempPDFDirectoryPath)) {
                    // Removes the temporary PDF together with every copied image; deletion errors
                    // are ignored so cleanup still completes.
                    Directory.Delete(this.tempPDFDirectoryPath, true);
                }
            }
            catch { }

            this.IsOpened = false;
            this.tempPDFDirectoryPath = null;
            this.tempPDFFilePath = null;
            this.outputFilePath = null;
        }

        /// <summary>
        /// Setup the open temporary pdf file to be the correct pdf format
        /// </summary>
        /// <param name="pdfType"></param>
        /// <param name="password"></param>
        /// <param name="SupportBarcodeUtility"></param>
        private void SetupBrImgPDF(uint pdfType, string password, bool SupportBarcodeUtility = false)
        {
            // Throws instead of returning, so Open's filter can map the failure to a setup error.
            bool success = false;

            // The unified APIs between the CSDK and the Util Library.
            if (SupportBarcodeUtility) {
                success = NativeMethods.BrImgPdfSetupId(pdfType, password, IntPtr.Zero, NativeMethods.ID_TYPE.ACTIVATE_BARCODEUTIL);
            }
            else {
                success = NativeMethods.BrImgPdfSetup(pdfType, password);
            }

            if (!success) {
                throw new PDFConvertException(ConvertError.PDFPasswordSetupError);
            }
        }

        /// <summary>
        /// Insert image files to the opened pdf file
        /// </summary>
        /// <param name="images"></param>
        /// <returns></returns>
        public ConvertError Insert(System.Collections.Generic.IEnumerable<FileImage> images)
        {
            // Insert is valid only between a successful Open and Close.
            if (!this.IsOpened) {
                return ConvertError.ImageWriteError;
            }

            foreach (var image in images) {
                var fileInfo = image.ImageInfo.GetImageFileInfo();

                // pdf internal temporary file path
                string tempImagePath = string.Empty;

                // Rename the file name when saving the SPDF is more stable at equipment operation in customer.
                if (fileInfo.nFileFormat == 2) {
                    tempImagePath = Path.Combine(this.tempPDFDirectoryPath, Path.ChangeExtension(Path.GetRandomFileName(), "tif"));
                }
                else {
                    tempImagePath = Path.Combine(this.tempPDFDirectoryPath, Path.ChangeExtension(Path.GetRandomFileName(), "jpg"));
                }

                // Copying under a random name leaves the caller's file untouched and avoids name
                // clashes between images.
                try {
                    File.Copy(image.Path, tempImagePath);
                }
                catch {
                    DoPostAction();
                    throw;
                }

                // Write the image file to the opened pdf file
                if (!NativeMethods.BrImgPdfFileWrite(tempImagePath, ref fileInfo)) {
                    // A single failed image discards the whole PDF, including images already
                    // written.
                    DoPostAction();
                    return ConvertError.ImageWriteError;
                }
            }

            return ConvertError.Success;
        }

        /// <summary>
        /// Close the opened pdf file
        /// </summary>
        /// <returns></returns>
        public Tuple<ConvertError, String> Close()
        {
            // The native close must succeed before the temporary PDF is complete enough to copy to
            // the output path.
            if (NativeMethods.BrImgPdfClose()) {
                try {
                    // File.Copy does not overwrite, so an existing output file makes this fail and
                    // the result becomes a close error.
                    File.Copy(this.tempPDFFilePath, this.outputFilePath);
                    File.Delete(this.tempPDFFilePath);
                }
                catch(Exception ex) {

                    // check the type of exception
                    var value = Elravo.Common.Error.ElravoCoreException.FromExceptionName(ex.GetType().ToString());

                    DoPostAction();
                    // Only a path-too-long failure gets its own code; every other exception maps
                    // to a close error.
                    if (value == Elravo.Common.Error.MinorCode.ArgumentTooLong) {
                        return Tuple.Create(ConvertError.PDFPathTooLong, string.Empty);
                    }
                    else {
                        return Tuple.Create(ConvertError.PDFCloseError, string.Empty);
                    }
                }

                // Release the resources and initialize the parameters.
                var result = Tuple.Create(ConvertError.Success, this.outputFilePath);
                DoPostAction();
                return result;
            }
            else {
                // Release the resources and initialize the parameters.
                DoPostAction();
                return Tuple.Create(ConvertError.PDFCloseError, string.Empty);
            }
        }
    }

    /// <summary>
    /// Carries a ConvertError code so that catch filters can pick out one specific failure.
    /// </summary>
    public class PDFConvertException : Exception
    {
        public ConvertError Error;
        
        public PDFConvertException(ConvertError e)
        {
          Error = e;
        }
    }
}
