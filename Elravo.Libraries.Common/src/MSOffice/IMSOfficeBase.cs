using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Converter;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.MSOffice
{
    /// <summary>
    /// The shared contract for Office documents: Initialize with a source file; convert to XPS, PDF
    /// or images; test whether the file opens and whether printing is permitted; check
    /// availability; and dispose.
    /// </summary>
    public interface IMSOfficeBase : IDisposable
    {
        void Initialize(string srcFile);

        Task<string> ConvertToXPS(string dstDir, CancellationTokenSource cts, string password = null);

        Task<string> ConvertToPDF(string dstDir, CancellationTokenSource cts, string password = null);

        Task<List<String>> ConvertToImage(string dstDir, int xDpi, int yDpi, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.TIFF, string password = null);
        Task<List<String>> ConvertToImage(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.TIFF, string password = null);

        Task CanOpen(CancellationTokenSource cts, string password = null);

        /// <summary>
        /// Reports print permission as an ElravoCoreErrorCode rather than a bool, and the password
        /// defaults to null.
        /// </summary>
        Task<ElravoCoreErrorCode> IsPrintPermitted(CancellationTokenSource cts, string password = null);

        bool IsAvailable(CancellationTokenSource cts);
    }
}
