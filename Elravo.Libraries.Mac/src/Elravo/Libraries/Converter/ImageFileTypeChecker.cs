/*
 * Finds an image file's type by reading up to its first 8 bytes and passing them to the byte-array
 * overload in Common.Util.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Util;
using System;
using System.IO;

namespace Elravo.Libraries.Converter
{
	public static class ImageFileTypeChecker
	{
		public static ImageFileType? GetImageFileType(string srcPath)
		{
			int ByteNum = 8;
			try
			{
				using (FileStream reader = new FileStream(srcPath, FileMode.Open, FileAccess.Read))
				{
					byte[] Buf = new byte[ByteNum];
					reader.Read(Buf, 0, ByteNum);
					return Elravo.Libraries.Common.Util.ImageFileTypeChecker.GetImageFileType(Buf);
				}
			}
			catch
			{
				// A missing or unreadable file gives null instead of an exception.
				return null;
			}
		}
	}
}
