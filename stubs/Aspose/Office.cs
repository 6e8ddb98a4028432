// Stand-in for Aspose.Words, Aspose.Cells, Aspose.Slides and Aspose.BarCode (licensed libraries): no served package opens
// Office files or reads barcodes here, so opening a document reports that it can't; the licence always refuses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Aspose
{
    internal static class NotAvailable
    {
        internal static NotSupportedException Error(string what) => new NotSupportedException(what + " is not available in this build (Aspose stand-in).");

        internal static InvalidOperationException Licence() => new InvalidOperationException("The Aspose licence is not available in this build.");
    }
}

namespace Aspose.Words
{
    public class License
    {
        /// <summary>
        /// SetLicense throws InvalidOperationException whatever the stream or name holds, whereas
        /// Aspose.Words applies a valid licence and throws only when it is missing or invalid; the
        /// Slides, Cells and BarCode License classes below behave the same way here.
        /// </summary>
        public void SetLicense(Stream stream) => throw NotAvailable.Licence();

        public void SetLicense(string licenseName) => throw NotAvailable.Licence();
    }

    public enum SaveFormat
    {
        Bmp,
        Png,
        Tiff,
        Jpeg,
    }

    public class LoadOptions
    {
        public string Password { get; set; }
    }

    public class IncorrectPasswordException : Exception
    {
    }

    public class UnsupportedFileFormatException : Exception
    {
    }

    public class FileCorruptedException : Exception
    {
    }

    public class Document
    {
        /// <summary>
        /// Every stream gives NotSupportedException, so IncorrectPasswordException,
        /// UnsupportedFileFormatException and FileCorruptedException never come from this stub,
        /// although Aspose.Words raises them for a wrong password, an unknown format and a damaged
        /// file.
        /// </summary>
        public Document(Stream stream) => throw NotAvailable.Error("Opening Word documents");

        public Document(Stream stream, LoadOptions loadOptions) => throw NotAvailable.Error("Opening Word documents");

        public int PageCount => 0;

        public void Save(string fileName, Saving.SaveOptions saveOptions) => throw NotAvailable.Error("Converting Word documents");

    }
}

namespace Aspose.Words.Saving
{
    public abstract class SaveOptions
    {
    }

    public class ImageSaveOptions : SaveOptions
    {
        public ImageSaveOptions(SaveFormat saveFormat)
        {
            SaveFormat = saveFormat;
        }

        public SaveFormat SaveFormat { get; }
        public float Resolution { get; set; }
        public int PageIndex { get; set; }
    }
}

namespace Aspose.Slides
{
    public class License
    {
        public void SetLicense(Stream stream) => throw NotAvailable.Licence();

        public void SetLicense(string licenseName) => throw NotAvailable.Licence();
    }

    public class LoadOptions
    {
        public string Password { get; set; }
    }

    public class InvalidPasswordException : Exception
    {
    }

    public class PptxUnsupportedFormatException : Exception
    {
    }

    public interface ISlide
    {
        System.Drawing.Bitmap GetThumbnail(float scaleX, float scaleY);
    }

    public interface ISlideCollection : IEnumerable<ISlide>
    {
        int Count { get; }

        ISlide this[int index] { get; }
    }

    public class Presentation : IDisposable
    {
        /// <summary>
        /// Both constructors throw NotSupportedException, whereas Aspose.Slides loads the
        /// presentation or raises InvalidPasswordException or PptxUnsupportedFormatException.
        /// </summary>
        public Presentation(Stream stream) => throw NotAvailable.Error("Opening PowerPoint presentations");

        public Presentation(Stream stream, LoadOptions loadOptions) => throw NotAvailable.Error("Opening PowerPoint presentations");

        public ISlideCollection Slides => null;

        public void Dispose()
        {
        }
    }
}

namespace Aspose.Cells
{
    public class License
    {
        public void SetLicense(Stream stream) => throw NotAvailable.Licence();

        public void SetLicense(string licenseName) => throw NotAvailable.Licence();
    }

    public class LoadOptions
    {
        public string Password { get; set; }
    }

    public enum ExceptionType
    {
        IncorrectPassword,
    }

    public class CellsException : Exception
    {
        public CellsException(ExceptionType code, string message) : base(message)
        {
            Code = code;
        }

        public ExceptionType Code { get; }
    }

    public class Worksheet
    {
        public string Name { get; set; }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        public int Count => _sheets.Count;

        public Worksheet this[int index] => _sheets[index];

        public IEnumerator<Worksheet> GetEnumerator() => _sheets.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Workbook : IDisposable
    {
        /// <summary>
        /// All three constructors throw NotSupportedException, even when given a file name, whereas
        /// Aspose.Cells loads the workbook or throws CellsException, with Code IncorrectPassword
        /// for a wrong password.
        /// </summary>
        public Workbook(string fileName) => throw NotAvailable.Error("Opening Excel workbooks");

        public Workbook(Stream stream) => throw NotAvailable.Error("Opening Excel workbooks");

        public Workbook(Stream stream, LoadOptions loadOptions) => throw NotAvailable.Error("Opening Excel workbooks");

        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        public void Dispose()
        {
        }
    }
}

namespace Aspose.Cells.Drawing
{
    public enum ImageType
    {
        Bmp,
        Png,
        Tiff,
        Jpeg,
        Gif,
    }
}

namespace Aspose.Cells.Rendering
{
    public enum PrintingPageType
    {
        IgnoreBlank,
    }

    public class ImageOrPrintOptions
    {
        public int HorizontalResolution { get; set; }
        public int VerticalResolution { get; set; }
        public Aspose.Cells.Drawing.ImageType ImageType { get; set; }
        public PrintingPageType PrintingPage { get; set; }
    }

    public class WorkbookRender
    {
        public WorkbookRender(Workbook workbook, ImageOrPrintOptions options) => throw NotAvailable.Error("Rendering Excel workbooks");

        public int PageCount => 0;
    }

    public class SheetRender
    {
        public SheetRender(Worksheet worksheet, ImageOrPrintOptions options) => throw NotAvailable.Error("Rendering Excel sheets");

        public int PageCount => 0;

        public System.Drawing.Bitmap ToImage(int pageIndex) => throw NotAvailable.Error("Rendering Excel sheets");

        public void ToImage(int pageIndex, string fileName) => throw NotAvailable.Error("Rendering Excel sheets");
    }
}

namespace Aspose.BarCode
{
    public class License
    {
        public void SetLicense(Stream stream) => throw NotAvailable.Licence();

        public void SetLicense(string licenseName) => throw NotAvailable.Licence();
    }
}

namespace Aspose.BarCode.BarCodeRecognition
{
    public class SingleDecodeType
    {
        internal SingleDecodeType(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; }
    }

    public static class DecodeType
    {
        public static readonly SingleDecodeType AllSupportedTypes = new SingleDecodeType("AllSupportedTypes");
        public static readonly SingleDecodeType QR = new SingleDecodeType("QR");
    }

    public class BarCodeRegion
    {
        public System.Drawing.Point[] Points { get; set; }
    }

    public class BarCodeReader : IDisposable
    {
        /// <summary>
        /// The constructor throws NotSupportedException, whereas Aspose.BarCode sets up a reader
        /// for the given area, so the fixed false and null results of Read and the members after it
        /// are never reached.
        /// </summary>
        public BarCodeReader(System.Drawing.Bitmap image, System.Drawing.Rectangle area, SingleDecodeType decodeType) => throw NotAvailable.Error("Barcode recognition");

        public bool Read() => false;

        public SingleDecodeType GetCodeType() => null;

        public BarCodeRegion GetRegion() => null;

        public string GetCodeText(System.Text.Encoding encoding) => null;

        public void Dispose()
        {
        }
    }
}
