/*
 * Collects images in a work folder and builds the PDF in one pass at Close. Open stores the
 * parameters and creates a temp directory. Insert copies each image under a random name and
 * records its resolutions. Close rebuilds the conversion parameters so that every stored copy
 * forms one input list, then runs ImageConverter non-sequentially with unlimited pages per file.
 * DoPostAction deletes the copies and resets the state in every outcome. IsOpened gates the order
 * of calls: Open must come first, and a second Open is refused until cleanup.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Converter;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Error;
using Elravo.Libraries.Common.Error.Power;
using Elravo.Libraries.Common.Error.Power.Interface;
using Elravo.Libraries.Common.Json;
using Elravo.Libraries.Common.Util;
using Elravo.Common.DI;

namespace Elravo.Libraries.Converter {
	public class LimitedSequentialPDFImageConverterbyBrImgPDF : ILimitedSequentialPDFImageConverter {
		/// <summary>
		/// This nested type is distinct from the namespace-level PDFConvertException, and Open's
		/// catch filter refers to this one.
		/// </summary>
		public class PDFConvertException : Exception {
			public PDFConvertException(ConvertError e) {
				Error = e;
			}

			public ConvertError Error;
		}

		/// <summary>
		/// Insert fills this list and Close passes it to the converter as a single input entry.
		/// DoPostAction deletes each listed file and then empties the list.
		/// </summary>
		List<InputFileInfo> storedInputFileImageList = new List<InputFileInfo>();

		/// <summary>
		/// Only GetInstance assigns this; constructing an object directly does not make it the
		/// shared instance.
		/// </summary>
		static LimitedSequentialPDFImageConverterbyBrImgPDF instance;

		Elravo.Libraries.Common.Converter.ILoadUrlFromPath LoadNSUrl;
		string tempPDFDirectoryPath;
		string outputFilePath;

		readonly object lockObject = new object();

		ImageFormatConvertParam _param;
		byte[] _colorProfileForColor;
		byte[] _colorProfileForMono;
		string _password;
		string _outputFilePath;
		string _workPath;

		ILimitedSequentialPDFImageConverter ILimitedSequentialPDFImageConverter.GetInstance() => GetInstance();

		public static LimitedSequentialPDFImageConverterbyBrImgPDF GetInstance() {
			var p = instance ?? new LimitedSequentialPDFImageConverterbyBrImgPDF();
			instance = p;
			return p;
		}

		public bool IsOpened {
			get;
			private set;
		}
		public ConvertError Open(
					ImageFormatConvertParam param
					, byte[] colorProfileForColor
					, byte[] colorProfileForMono
					, string password
					, string outputFilePath
					, string workPath = null) {

			// The claim is made atomically under the lock, and a second Open returns AlreadyOpened
			// without changing any stored state.
			lock (lockObject) {
				if (IsOpened) {
					return ConvertError.AlreadyOpened;
				}
				IsOpened = true;
			}

			_param = param;
			_colorProfileForColor = colorProfileForColor;
			_colorProfileForMono = colorProfileForMono;
			_password = password;
			_outputFilePath = outputFilePath;
			// With a null workPath, Insert copies files straight into the system temp folder, not
			// into the GUID directory created below. An empty workPath is kept as it is.
			_workPath = workPath ?? Path.GetTempPath();

			this.outputFilePath = outputFilePath;
			if (string.IsNullOrEmpty(workPath)) {
				tempPDFDirectoryPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			}
			else {
				tempPDFDirectoryPath = workPath;
			}

			// Any failure while creating the directory is logged, cleaned up and reported as
			// FailedToOpen.
			try {
				Directory.CreateDirectory(tempPDFDirectoryPath);
			}
			catch (PDFConvertException e) when (e.Error == ConvertError.InvalidParameter) {
				DoPostAction();
				LogOutput.LogWriteAsync((LogOutput.Event)ErrorEvent.PDFOpenError, "Parameter Setup Error", 1u, null, null, "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/Converter/LimitedSequentialPDFImageConverter_byBrImgpdf.cs", "Open", 72).Wait();
				return ConvertError.InvalidParameter;
			}
			catch (Exception e) {
				LogOutput.LogWriteAsync((LogOutput.Event)ErrorEvent.PDFConvertError, "PDF sequentially Open error " + e.ToString(), 8u, null, null, "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/Converter/LimitedSequentialPDFImageConverter_byBrImgpdf.cs", "Open", 77).Wait();
				DoPostAction();
				return ConvertError.FailedToOpen;
			}

			return ConvertError.Success;
		}
    
		/// <summary>
		/// Removes only the copied input files, ignoring failures file by file. The temp directory
		/// itself is not deleted.
		/// </summary>
		public void DoPostAction() {

			IsOpened = false;
			tempPDFDirectoryPath = null;
			outputFilePath = null;
			foreach (var o in storedInputFileImageList) {
				try {
					File.Delete(o.FilePath);
				}
				catch { }
			}
			storedInputFileImageList.Clear();
		}

		void SetupBrImgPDF(uint pdfType, string password, bool SupportBarcodeUtility = false) {
		}

		/// <summary>
		/// Any exception, including a failed copy, is logged, discards all stored copies through
		/// DoPostAction and returns FileNotOpen, which ends the session.
		/// </summary>
		public ConvertError Insert(IEnumerable<FileImage> images) {
			try {
				if (LoadNSUrl == null) {
				LoadNSUrl = RDI.Resolve<Elravo.Libraries.Common.Converter.ILoadUrlFromPath>();
				}
				using (var pdfurl = LoadNSUrl.LoadUrlFromPathString(_workPath)) {

					pdfurl.StartAccessingSecurityScopedResource();
					if (!IsOpened) {
						return ConvertError.FileNotOpen;
					}

					foreach (var image in images) {
						var builder = InputFileInfo.CreateBuilder();
						// A JPEG source gets a .jpg copy and every other format a .tif copy.
						// Random names keep inputs that share a file name from colliding.
						var path = Path.Combine(_workPath, Path.ChangeExtension(Path.GetRandomFileName(),
						                                                        image.ImageInfo.Format == ImageFormat.Jpeg ? "jpg" : "tif"));
						File.Copy(image.Path, path);
						builder.SetFilePath(path);
						builder.SetHorizontalResolution(image.ImageInfo.ResolutionX);
						builder.SetVerticalResolution(image.ImageInfo.ResolutionY);
						storedInputFileImageList.Add(builder.Build());
					}
					pdfurl.StopAccessingSecurityScopedResource();
				}
				return ConvertError.Success;
			}
			catch (Exception e) {
				LogOutput.LogWriteAsync((LogOutput.Event)ErrorEvent.PDFConvertError, "PDF sequentially Insert error " + e.ToString(), 8u, null, null, "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/Converter/LimitedSequentialPDFImageConverter_byBrImgpdf.cs", "Insert", 142).Wait();
				DoPostAction();
				return ConvertError.FileNotOpen;
			}
		}

		public Tuple<ConvertError, string> Close() {
			try {
				// Only the input list, sequential mode and pages per file are overridden.
				// int.MaxValue pages per file keeps all pages in one output.
				var builder = _param.ToBuilder();
				builder.InputFilesList.Clear();
				builder.InputFilesList.Add(storedInputFileImageList);
				builder.SetShouldConvertPdfSequentially(false);
				builder.SetPagesPerFile(int.MaxValue);

				var cancellation = new System.Threading.CancellationTokenSource();
				// Progress callbacks are discarded, and .Result blocks until the conversion
				// finishes.
				Action<ImageConvertCallbackResult> dummy = (a) => { };
				using (var imageConverter = new ImageConverter()) {
					var result = imageConverter.Convert(builder.Build(), dummy, false, false).Result;
					// The converter's first output file is returned only for code 0x10FFFF;
					// its plain success code reports the path given to Open, and any other
					// code reports that path with FailedToWritePdf.
					if ((long)result.ErrorInfo.ElravoCoreErrorCode == 0x10FFFF) {
						return new Tuple<ConvertError, string>(ConvertError.Success, result.FileList.FirstOrDefault());
					}
					if (result.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.Success) {
						return new Tuple<ConvertError, string>(ConvertError.Success, outputFilePath);
					}
				}
				return new Tuple<ConvertError, string>(ConvertError.FailedToWritePdf, outputFilePath);
			}
			catch (Exception e) {
				LogOutput.LogWriteAsync((LogOutput.Event)ErrorEvent.PDFConvertError, "PDF sequentially Close error " + e.ToString(), 8u, null, null, "", "", "", 0, 0, "/Users/devuser/elravo-app/Modules/elravo-core/Libraries/Elravo.Libraries.Mac/Converter/LimitedSequentialPDFImageConverter_byBrImgpdf.cs", "Close", 172).Wait();
				return new Tuple<ConvertError, string>(ConvertError.FailedToWritePdf, outputFilePath);
			}finally {
				DoPostAction();
			}
		}
	}
}
