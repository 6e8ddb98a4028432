using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Converter;

namespace Elravo.Libraries.Common.PDF
{
    /// <summary>
    /// A PDF document converter (page images), as the front ends register it (the Windows one: Aspose or the
    /// Acrobat-driver converter; the Mac one: PDFKit). Initialize names the source file.
    /// </summary>
    public interface IPDF : IDisposable
    {
        void Initialize(string srcFile);

        Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.JPEG, string password = null);
        Task<List<string>> ConvertToImage(string dstDir, int xDpi, int yDpi, Action<ConvertCallbackResult> callback, CancellationTokenSource cts, ImageFileType imageFileType = ImageFileType.JPEG, string password = null);

        Task CanOpen(CancellationTokenSource cts, string password = null);

        bool IsAvailable(CancellationTokenSource cts);
    }
}
