/*
 * Builds a PDF page by page with PDFKit. Open claims the converter, creates a work directory and
 * an empty PdfDocument. Insert re-encodes each image as JPEG at the configured quality and appends
 * it as a page. Close writes the document to a temp file, copies it to the output path and resets
 * everything through DoPostAction. The document, its temp path and the instance are static, so
 * every object of this class shares them. Each filesystem step runs between start and stop of
 * security-scoped access on URLs from the resolved ILoadUrlFromPath.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using AppKit;
using PdfKit;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Converter;


namespace Elravo.Libraries.Converter {
    /// <summary>
    /// Carries a ConvertError so that catch filters can test it, as Open does for InvalidParameter.
    /// </summary>
    public class PDFConvertException : Exception {
        public PDFConvertException(ConvertError e) {
            Error = e;
        }

        public ConvertError Error;
    }

    public class LimitedSequentialPDFImageConverterByPDFKit : ILimitedSequentialPDFImageConverter {
		/// <summary>
		/// Both the constructor and GetPDFKitInstance assign this, so the most recently constructed
		/// object becomes the shared one.
		/// </summary>
		static LimitedSequentialPDFImageConverterByPDFKit instance;

		Elravo.Libraries.Common.Converter.ILoadUrlFromPath LoadNSUrl;
		string tempPDFDirectoryPath;
		string tempPDFFilePath;
        string outputFilePath;
        float compressionLevel;

		static PdfDocument pdfDocument;
		static string pdfPath;

        /// <summary>
        /// Returns the shared instance, which may be a different object from this.
        /// </summary>
        public ILimitedSequentialPDFImageConverter GetInstance() => GetPDFKitInstance();

        public static LimitedSequentialPDFImageConverterByPDFKit GetPDFKitInstance()
        {
            var p = instance ?? new LimitedSequentialPDFImageConverterByPDFKit();
            instance = p;
            return p;
        }

		/// <summary>
		/// Becomes true as soon as any instance has been constructed.
		/// </summary>
		public static bool IsAlive => instance != null;
        public bool IsOpened { get; private set; }

        /// <summary>
        /// Guards only the check-and-set of IsOpened in Open, so two concurrent Open calls cannot
        /// both succeed.
        /// </summary>
        readonly object lockObject = new object();

		public LimitedSequentialPDFImageConverterByPDFKit()
		{
			instance = this;
		}

		/// <summary>
		/// On success IsOpened stays true until DoPostAction. Every failure path calls
		/// DoPostAction, which clears it again.
		/// </summary>
		public ConvertError Open(ImageFormatConvertParam param
		                         ,byte[] colorProfileForColor
		                         ,byte[] colorProfileForMono
		                         ,string password
		                         ,string outputFilePath
		                         ,string workPath = null)
		{
			lock (lockObject) {
				if (IsOpened) {
					return ConvertError.AlreadyOpened;
				}
				IsOpened = true;
			}

			// Maps the parameter to a compression factor: 0 gives 1.0, 100 gives 0.0, and 30 gives
			// (100 - 30) / 100f = 0.7.
			compressionLevel = (100 - param.CompressionLevel) / 100f;
			
			this.outputFilePath = outputFilePath;
			// Without workPath, a fresh subfolder named by a hyphen-free GUID is created under the
			// system temp folder. DoPostAction later deletes this directory recursively, including
			// a workPath supplied by the caller.
			if (string.IsNullOrEmpty(workPath))
			{
				tempPDFDirectoryPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			}
			else
			{
				tempPDFDirectoryPath = workPath;
			}

			if (LoadNSUrl == null) {
				LoadNSUrl = RDI.Resolve<Elravo.Libraries.Common.Converter.ILoadUrlFromPath>();
			}
			using (var url = LoadNSUrl.LoadUrlFromPathString(tempPDFDirectoryPath)) {
				try {
					url.StartAccessingSecurityScopedResource();

					Directory.CreateDirectory(tempPDFDirectoryPath);
					// tempファイルは固定名("_"+ランダムファイル名.pdf)
					tempPDFFilePath = Path.Combine( tempPDFDirectoryPath
													,"_" + Path.ChangeExtension(Path.GetRandomFileName(), "pdf")
													);
					// The static copy is the path Close writes the document to.
					pdfPath = tempPDFFilePath;

					pdfDocument = new PdfDocument();
					if (pdfDocument == null) {
						LogOutput.LogWriteAsync((LogOutput.Event)ErrorEvent.PDFOpenError, "PDFOpenError", 1u, null, null, "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/Converter/LimitedSequentialPDFImageConverter_byPDFKit.cs", "Open", 93).Wait();
						if (tempPDFFilePath.Length > 259 || Path.GetDirectoryName(tempPDFFilePath).Length > 247) {
							DoPostAction();
							return ConvertError.TooLongOutputPath;
						}
						DoPostAction();
						return ConvertError.FailedToOpen;
					}
					// Without a password, only Pdf or Pdfa output passes. With a password, any
					// output type is accepted here.
					if (String.IsNullOrEmpty(password) && param.OutputFileType != FileType.Pdf && param.OutputFileType != FileType.Pdfa)
					{
						DoPostAction();
						LogOutput.LogWriteAsync((LogOutput.Event)ErrorEvent.PDFOpenError, "Invalid OutputFileType Error", 1u, null, null, "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/Converter/LimitedSequentialPDFImageConverter_byPDFKit.cs", "Open", 119).Wait();
						return ConvertError.InvalidParameter;
					}
				}
				catch (PDFConvertException e) when (e.Error == ConvertError.InvalidParameter) {
					DoPostAction();
					LogOutput.LogWriteAsync((LogOutput.Event)ErrorEvent.PDFOpenError, "Parameter Setup Error", 1u, null, null, "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/Converter/LimitedSequentialPDFImageConverter_byPDFKit.cs", "Open", 129).Wait();
					return ConvertError.InvalidParameter;
				}
				catch {
					DoPostAction();
					return ConvertError.FailedToOpen;
				}
				finally {
					// The finally block also runs for the early returns inside try, so access is
					// always stopped.
					url.StopAccessingSecurityScopedResource();
				}
			}
			return ConvertError.Success;
		}
    
		/// <summary>
		/// Disposes the shared document and deletes the work directory recursively, ignoring
		/// errors, then clears the instance state. The static pdfPath and the disposed document
		/// reference are left in place.
		/// </summary>
		public void DoPostAction() {
			pdfDocument?.Dispose();

			try {
				if (Directory.Exists(tempPDFDirectoryPath))
				{
					Directory.Delete(tempPDFDirectoryPath, true);
				}
			}
			catch { }

			IsOpened = false;
			tempPDFDirectoryPath = null;
			tempPDFFilePath = null;
			outputFilePath = null;
		}

		/// <summary>
		/// Pages are appended in enumeration order, always at index PageCount, which is the end of
		/// the document.
		/// </summary>
		public ConvertError Insert(IEnumerable<FileImage> images)
		{
			if (!IsOpened)
			{
				return ConvertError.FileNotOpen;
			}

			if (LoadNSUrl == null) {
				LoadNSUrl = RDI.Resolve<Elravo.Libraries.Common.Converter.ILoadUrlFromPath>();
			}
			using (var url = LoadNSUrl.LoadUrlFromPathString(tempPDFDirectoryPath)) {
				try {
					url.StartAccessingSecurityScopedResource();
					foreach (var image in images) {
						using (var nsImage = new NSImage(image.Path)) {

							// CompressionFactorを下げるほど圧縮される
							var options = NSDictionary.FromObjectAndKey(NSNumber.FromFloat(compressionLevel), NSBitmapImageRep.CompressionFactor);
							// Only the first representation is used, cast with as, so a
							// representation that is not a bitmap yields null.
							using (var bits = nsImage.Representations().First() as NSBitmapImageRep) {
								// InvokeOnMainThread runs the delegate synchronously, so bits and
								// options are still alive while the JPEG data and page are built.
								bits.InvokeOnMainThread(() => {
									using (var d = bits.RepresentationUsingTypeProperties( NSBitmapImageFileType.Jpeg
																						   , options)) {
										using (var nsImage2 = new NSImage(d)) {
											using (var page = new PdfPage(nsImage2)) {
												pdfDocument.InsertPage(page, pdfDocument.PageCount);
											}
										}
									}
								});
							}
						}
					}
				}
				catch(Exception) {

					// Unlike Open, failures propagate to the caller with IsOpened still true and
					// nothing cleaned up.
					throw;
				}
				finally {
					url.StopAccessingSecurityScopedResource();
				}
			}
			return ConvertError.Success;
		}

		/// <summary>
		/// IsOpened is not checked here. The document is written to the temp file, which is then
		/// copied to the output path. File.Copy does not overwrite, so an existing output file
		/// leads to FailedToMove.
		/// </summary>
		public Tuple<ConvertError, string> Close()
		{
			if (LoadNSUrl == null) {
				LoadNSUrl = RDI.Resolve<Elravo.Libraries.Common.Converter.ILoadUrlFromPath>();
			}
			using (var url = LoadNSUrl.LoadUrlFromPathString(tempPDFDirectoryPath)) {
				try {
					url.StartAccessingSecurityScopedResource();

					pdfDocument.Write(pdfPath);
					pdfDocument.Dispose();
			
					try {
						using (var url2 = LoadNSUrl.LoadUrlFromPathString(outputFilePath)) {
							url2.StartAccessingSecurityScopedResource();
							File.Copy(tempPDFFilePath, outputFilePath);
							url2.StopAccessingSecurityScopedResource();
						}

						File.Delete(tempPDFFilePath);
					}
					catch (Exception e) {
						// The exception's type name is mapped to a minor code. TooLongPath becomes
						// TooLongOutputPath, and every other error becomes FailedToMove.
						var code = ElravoCoreException.FromExceptionName(e.GetType().ToString());
						DoPostAction();
						if (code == MinorCode.TooLongPath)
						{
							return new Tuple<ConvertError, string>(ConvertError.TooLongOutputPath, string.Empty);
						}
						return new Tuple<ConvertError, string>(ConvertError.FailedToMove, string.Empty);
					}
				
					// The result is captured before DoPostAction, because DoPostAction sets
					// outputFilePath to null.
					var result = new Tuple<ConvertError, string>(ConvertError.Success, outputFilePath);
					DoPostAction();
					return result;
				}
				finally {
					url.StopAccessingSecurityScopedResource();
				}
			}
		}
	}
}
