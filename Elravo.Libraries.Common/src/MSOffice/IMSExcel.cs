/*
 * Adds Excel-specific members: overloads of the base XPS, PDF and image conversions that take a
 * sheetName, and a way to list sheet names. Each call takes a CancellationTokenSource.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Converter;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.MSOffice
{
    public interface IMSExcel : IMSOfficeBase
    {
        Task<string> ConvertToXPS(string dstDir, string sheetName, CancellationTokenSource cts, string password = null);

        Task<string> ConvertToPDF(string dstDir, string sheetName, CancellationTokenSource cts, string password = null);

        /// <summary>
        /// Image output defaults to TIFF, and the password defaults to null. xDpi and yDpi set the
        /// horizontal and vertical resolution, and the call returns a list of strings.
        /// </summary>
        Task<List<String>> ConvertToImage(string dstDir, string sheetName, int xDpi, int yDpi, CancellationTokenSource cts, ImageFileType imagefiletype = ImageFileType.TIFF, string password = null);
        Task<List<String>> ConvertToImage(string dstDir, string sheetName, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imagefiletype = ImageFileType.TIFF, string password = null);

        Task<List<string>> GetSheetNameList(CancellationTokenSource cts);
    }
}
