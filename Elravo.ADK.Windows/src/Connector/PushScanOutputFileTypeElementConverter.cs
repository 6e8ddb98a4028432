/*
 * Maps push-scan output file types between the Elravo FileType enum and the ADK
 * PushScanInfo.OutputFileType enum, in both directions, through one shared table passed to
 * GenericConverter.
 */
using System.Collections.Generic;
using ADKOutputFileType = Norvirex.AppDevKit.Scan.PushScanInfo.OutputFileType;
using ElravoOutputFileType = Elravo.Common.Descriptor.Element.FileType;

using Elravo.ADK.Connector;

namespace Elravo.ADK.Windows.Connector
{
    internal class PushScanOutputFileTypeElementConverter
    {
        public static ADKOutputFileType Convert(ElravoOutputFileType fileType) => GenericConverter.Convert(convertTable,fileType);
        public static ElravoOutputFileType Convert(ADKOutputFileType fileType) => GenericConverter.Convert(convertTable,fileType);
        /// <summary>
        /// The table holds nine one-to-one pairs keyed by the Elravo value, and both Convert
        /// overloads read it. A file type added here is seen by both overloads. A repeated Elravo
        /// key would make the collection initializer throw, which fails the type initializer on
        /// first use of the class.
        /// </summary>
        private static readonly Dictionary<ElravoOutputFileType, ADKOutputFileType> convertTable =
            new Dictionary<ElravoOutputFileType, ADKOutputFileType>()
            {
                {ElravoOutputFileType.OutputFileType_Tiff, ADKOutputFileType.TIFF},
                {ElravoOutputFileType.OutputFileType_Jpeg, ADKOutputFileType.JPEG},
                {ElravoOutputFileType.OutputFileType_Pdf, ADKOutputFileType.PDF},
                {ElravoOutputFileType.OutputFileType_Xps, ADKOutputFileType.XPS},
                {ElravoOutputFileType.OutputFileType_Png, ADKOutputFileType.PNG},
                {ElravoOutputFileType.OutputFileType_Bmp, ADKOutputFileType.BMP},
                {ElravoOutputFileType.OutputFileType_Txt, ADKOutputFileType.TXT},
                {ElravoOutputFileType.OutputFileType_MultiTiff, ADKOutputFileType.MULTI_TIFF},
                {ElravoOutputFileType.OutputFileType_MultiJpeg, ADKOutputFileType.MULTI_JPEG}
            };
    }
}
