/*
 * Converts output file types between the descriptor FileType enum and the SDK's
 * PushScanInfo.OutputFileType. Both Convert overloads pass the same static table to
 * GenericConverter.Convert, so an added pair serves both directions.
 */
using System;
using System.Collections.Generic;

using Elravo.Common.Descriptor.Element;

using BTScan = Norvirex.AppDevKit.Scan;

namespace Elravo.ADK.Connector
{
	internal class PushScanOutputFileTypeElementConverter
	{
		static readonly Dictionary<FileType, BTScan.PushScanInfo.OutputFileType> convertTable;

		static PushScanOutputFileTypeElementConverter()
		{
			// Every pair matches by name, including the four XpsCi variants. A FileType with no
			// entry here has no push-scan output counterpart.
			convertTable = new Dictionary<FileType, BTScan.PushScanInfo.OutputFileType>()
			{
				{ FileType.Bmp, BTScan.PushScanInfo.OutputFileType.Bmp },
				{ FileType.Jpeg, BTScan.PushScanInfo.OutputFileType.Jpeg },
				{ FileType.Pdf, BTScan.PushScanInfo.OutputFileType.Pdf },
				{ FileType.Png, BTScan.PushScanInfo.OutputFileType.Png },
				{ FileType.Tiff, BTScan.PushScanInfo.OutputFileType.Tiff },
				{ FileType.XpsCiDigital, BTScan.PushScanInfo.OutputFileType.XpsCiDigital },
				{ FileType.XpsCiChart, BTScan.PushScanInfo.OutputFileType.XpsCiChart },
				{ FileType.XpsCiBook, BTScan.PushScanInfo.OutputFileType.XpsCiBook },
				{ FileType.XpsCiPhoto, BTScan.PushScanInfo.OutputFileType.XpsCiPhoto },
			};
		}
		public static BTScan.PushScanInfo.OutputFileType Convert(FileType fileType)
		{
			return GenericConverter.Convert(convertTable, fileType);
		}

		public static FileType Convert(BTScan.PushScanInfo.OutputFileType fileType)
		{
			return GenericConverter.Convert(convertTable, fileType);
		}
	}
}
