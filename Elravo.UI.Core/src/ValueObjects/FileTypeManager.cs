/*
 * Maps file names and extensions to this layer's FileType, tells whether a path is an image, and
 * converts FileType to and from the descriptor's FileType. GetFileTypeByFilePath takes the
 * extension from the path. GetFileTypeByExtension adds a missing leading dot, then tests each type
 * in a fixed order: GetExtensionList supplies that type's extensions and CheckExtension does a
 * case-insensitive match. The first type that matches wins, and Unknown comes back when none does.
 * Nothing is cached, so every test builds a fresh list.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ValueObjects
{
	public static class FileTypeManager
	{
		/// <summary>
		/// Each constant is lowercase with a leading dot, because CheckExtension compares the
		/// lowercased input to these values exactly.
		/// </summary>
		private const string bmpExtension = ".bmp";
		private const string jpgExtension = ".jpg";
		private const string jpegExtension = ".jpeg";
		private const string tifExtension = ".tif";
		private const string tiffExtension = ".tiff";
		private const string pngExtension = ".png";
		private const string gifExtension = ".gif";
		private const string xpsExtension = ".xps";
		private const string pdfExtension = ".pdf";
		private const string docExtension = ".doc";
		private const string docxExtension = ".docx";
		private const string xlsExtension = ".xls";
		private const string xlsxExtension = ".xlsx";
		private const string pptExtension = ".ppt";
		private const string pptxExtension = ".pptx";
		private const string txtExtension = ".txt";
		private const string exeExtension = ".exe";
		private const string rtfExtension = ".rtf";


		/// <summary>
		/// Png, Bmp, Jpeg, Gif and Tiff count as images. For example, "scan.TIFF" gives ".TIFF",
		/// which matches Tiff, so the result is true, while "notes.txt" gives Text and false.
		/// </summary>
		public static bool IsImage(string path)
		{
			var fileType = GetFileTypeByFilePath(path);
			var isImage = false;

			switch (fileType)
			{
				case FileType.Png:
				case FileType.Bmp:
				case FileType.Jpeg:
				case FileType.Gif:
				case FileType.Tiff:
					isImage = true;
					break;
			}
			return isImage;
		}

		/// <summary>
		/// Path.GetExtension keeps the dot and the case, so "a/b.JPG" yields ".JPG". A path with no
		/// extension yields an empty string, which later becomes "." and matches nothing, giving
		/// Unknown.
		/// </summary>
		public static FileType GetFileTypeByFilePath(string path)
		{
			var extension = System.IO.Path.GetExtension(path);
			return GetFileTypeByExtension(extension);
		}

		/// <summary>
		/// Lets callers pass "png" or ".png" alike. A null extension, which Path.GetExtension
		/// returns for a null path, reaches StartsWith and throws NullReferenceException.
		/// </summary>
		private static string ProofreadingExtension(string extension)
		{
			if (!extension.StartsWith("."))
			{
				extension = "." + extension;
			}
			return extension;
		}
		/// <summary>
		/// Pdfa is never produced here, since it is not tested and its only extension, ".pdf",
		/// already matches Pdf. An unmatched extension such as ".zip" leaves the value at Unknown.
		/// </summary>
		public static FileType GetFileTypeByExtension(string extension)
		{
			extension = ProofreadingExtension(extension);

			var fileType = FileType.Unknown;

			// The order of these tests would matter only if two tested types shared an extension;
			// as listed, each extension belongs to at most one of them.
			if (CheckExtension(extension, GetExtensionList(FileType.Bmp)))
			{
				fileType = FileType.Bmp;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Jpeg)))
			{
				fileType = FileType.Jpeg;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Tiff)))
			{
				fileType = FileType.Tiff;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Png)))
			{
				fileType = FileType.Png;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Gif)))
			{
				fileType = FileType.Gif;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Xps)))
			{
				fileType = FileType.Xps;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Pdf)))
			{
				fileType = FileType.Pdf;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Msword)))
			{
				fileType = FileType.Msword;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Excel)))
			{
				fileType = FileType.Excel;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Powerpoint)))
			{
				fileType = FileType.Powerpoint;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Text)))
			{
				fileType = FileType.Text;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Exe)))
			{
				fileType = FileType.Exe;
			}
			else if (CheckExtension(extension, GetExtensionList(FileType.Rtf)))
			{
				fileType = FileType.Rtf;
			}

			return fileType;
		}

		/// <summary>
		/// Lowercases the candidate with the current culture and compares it with each list entry,
		/// so entries must be stored lowercase; ".DocX" becomes ".docx" and matches the Msword
		/// list. The loop does not stop at a match, and an empty list gives false.
		/// </summary>
		public static bool CheckExtension(string extention, List<string> extentionList)
		{
			bool isEnable = false;
			foreach (var str in extentionList)
			{
				if (extention.ToLower() == str)
				{
					isEnable = true;
				}
			}
			return isEnable;

		}
		/// <summary>
		/// Returns a new list on each call with the type's extensions in lowercase, dot included.
		/// Pdf and Pdfa share ".pdf". Any type with no case here, such as Unknown, gets an empty
		/// list, which CheckExtension never matches.
		/// </summary>
		public static List<string> GetExtensionList(FileType fileType)
		{
			List<string> extlist = new List<string>();
			switch (fileType)
			{
				case FileType.Bmp:
					extlist.Add(bmpExtension);
					break;
				case FileType.Jpeg:
					extlist.Add(jpgExtension);
					extlist.Add(jpegExtension);
					break;
				case FileType.Tiff:
					extlist.Add(tifExtension);
					extlist.Add(tiffExtension);
					break;
				case FileType.Png:
					extlist.Add(pngExtension);
					break;
				case FileType.Gif:
					extlist.Add(gifExtension);
					break;
				case FileType.Xps:
					extlist.Add(xpsExtension);
					break;
				case FileType.Pdf:
				case FileType.Pdfa:
					extlist.Add(pdfExtension);
					break;
				case FileType.Msword:
					extlist.Add(docExtension);
					extlist.Add(docxExtension);
					break;
				case FileType.Excel:
					extlist.Add(xlsExtension);
					extlist.Add(xlsxExtension);
					break;
				case FileType.Powerpoint:
					extlist.Add(pptExtension);
					extlist.Add(pptxExtension);
					break;
				case FileType.Text:
					extlist.Add(txtExtension);
					break;
				case FileType.Exe:
					extlist.Add(exeExtension);
					break;
				case FileType.Rtf:
					extlist.Add(rtfExtension);
					break;
			}
			return extlist;
		}

		/// <summary>
		/// Eleven types have a counterpart (Msword, Excel and Xps are the descriptor's Docx, Xlsx and
		/// XPS). Gif, Powerpoint, Exe and Unknown throw ArgumentException.
		/// </summary>
		public static Common.Descriptor.Element.FileType ConvertFileType(FileType fileType)
		{
			switch (fileType)
			{
				case FileType.Pdf:
					return Common.Descriptor.Element.FileType.PDF;
				case FileType.Pdfa:
					return Common.Descriptor.Element.FileType.PDFA;
				case FileType.Jpeg:
					return Common.Descriptor.Element.FileType.JPEG;
				case FileType.Bmp:
					return Common.Descriptor.Element.FileType.BMP;
				case FileType.Png:
					return Common.Descriptor.Element.FileType.PNG;
				case FileType.Text:
					return Common.Descriptor.Element.FileType.TXT;
				case FileType.Tiff:
					return Common.Descriptor.Element.FileType.TIFF;
				case FileType.Rtf:
					return Common.Descriptor.Element.FileType.RTF;
				case FileType.Msword:
					return Common.Descriptor.Element.FileType.Docx;
				case FileType.Excel:
					return Common.Descriptor.Element.FileType.Xlsx;
				case FileType.Xps:
					return Common.Descriptor.Element.FileType.XPS;
			}
			throw new System.ArgumentException("Unexpected FileType.");
		}

		/// <summary>
		/// Reverse of the mapping above over the same eleven types. Any other value throws
		/// ArgumentException.
		/// </summary>
		public static FileType ConvertFileType(Common.Descriptor.Element.FileType fileType)
		{
			switch (fileType)
			{
				case Common.Descriptor.Element.FileType.PDF:
					return FileType.Pdf;
				case Common.Descriptor.Element.FileType.PDFA:
					return FileType.Pdfa;
				case Common.Descriptor.Element.FileType.JPEG:
					return FileType.Jpeg;
				case Common.Descriptor.Element.FileType.BMP:
					return FileType.Bmp;
				case Common.Descriptor.Element.FileType.PNG:
					return FileType.Png;
				case Common.Descriptor.Element.FileType.TIFF:
					return FileType.Tiff;
				case Common.Descriptor.Element.FileType.TXT:
					return FileType.Text;
				case Common.Descriptor.Element.FileType.RTF:
					return FileType.Rtf;
				case Common.Descriptor.Element.FileType.Docx:
					return FileType.Msword;
				case Common.Descriptor.Element.FileType.Xlsx:
					return FileType.Excel;
				case Common.Descriptor.Element.FileType.XPS:
					return FileType.Xps;
			}
			throw new System.ArgumentException("Unexpected FileType.");
		}
	}
}
