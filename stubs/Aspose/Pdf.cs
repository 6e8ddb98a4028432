// Stand-in for Aspose.Pdf (licensed library): opening, encrypting and saving a PDF is handed to PdfSharpCore, the open password is checked by PdfPig; the licence always refuses.
using System;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(System.IO.Stream stream)
        {
            throw new InvalidOperationException("The Aspose licence is not available in this build.");
        }

        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException("The Aspose licence is not available in this build.");
        }
    }

    public enum CryptoAlgorithm
    {
        RC4x40,
        RC4x128,
        AESx128,
        AESx256,
    }

    [Flags]
    public enum Permissions
    {
        None = 0,
        PrintDocument = 4,
        ModifyContent = 8,
        ExtractContent = 16,
        ModifyTextAnnotations = 32,
    }

    public class InvalidPasswordException : Exception
    {
        public InvalidPasswordException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A PDF file opened for changes.
    /// </summary>
    public class Document : IDisposable
    {
        internal PdfDocument Pdf { get; }

        /// <summary>
        /// A new, empty document.
        /// </summary>
        public Document()
        {
            Pdf = new PdfDocument();
            Pages = new PageCollection(Pdf);
        }

        public Document(string filePath) : this(System.IO.File.ReadAllBytes(filePath), null)
        {
        }

        public Document(System.IO.Stream stream) : this(stream, null)
        {
        }

        public Document(System.IO.Stream stream, string password) : this(Read(stream), password)
        {
        }

        internal Document(byte[] pdf, string password)
        {
            CheckPassword(pdf, password);
            Pdf = PdfReader.Open(new System.IO.MemoryStream(pdf), password, PdfDocumentOpenMode.Modify);
            Pages = new PageCollection(Pdf);
        }

        private static byte[] Read(System.IO.Stream stream)
        {
            var copy = new System.IO.MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
        }

        /// <summary>
        /// Refuses a document that the password (none: the empty one) does not open. PdfPig reads the standard
        /// encryptions (RC4, AES-128, AES-256).
        /// </summary>
        internal static void CheckPassword(byte[] pdf, string password)
        {
            try
            {
                using (UglyToad.PdfPig.PdfDocument.Open(pdf, new UglyToad.PdfPig.ParsingOptions { Password = password ?? string.Empty }))
                {
                }
            }
            catch (UglyToad.PdfPig.Exceptions.PdfDocumentEncryptedException ex)
            {
                throw new InvalidPasswordException(ex.Message, ex);
            }
        }

        public PageCollection Pages { get; }

        /// <summary>
        /// Protects the document with the two passwords. PdfSharpCore writes 128-bit RC4 encryption whatever
        /// algorithm is asked for; the permissions value 0 allows nothing beyond opening.
        /// </summary>
        public void Encrypt(string userPassword, string ownerPassword, int permissions, CryptoAlgorithm cryptoAlgorithm)
        {
            var security = Pdf.SecuritySettings;
            security.DocumentSecurityLevel = PdfSharpCore.Pdf.Security.PdfDocumentSecurityLevel.Encrypted128Bit;
            security.UserPassword = userPassword;
            security.OwnerPassword = ownerPassword;
            var p = (Permissions)permissions;
            security.PermitPrint = p.HasFlag(Permissions.PrintDocument);
            security.PermitModifyDocument = p.HasFlag(Permissions.ModifyContent);
            security.PermitExtractContent = p.HasFlag(Permissions.ExtractContent);
            security.PermitAnnotations = p.HasFlag(Permissions.ModifyTextAnnotations);
        }

        public void Encrypt(string userPassword, string ownerPassword, Permissions permissions, CryptoAlgorithm cryptoAlgorithm)
        {
            Encrypt(userPassword, ownerPassword, (int)permissions, cryptoAlgorithm);
        }

        public void Save(string filePath)
        {
            Pdf.Save(filePath);
        }

        public void Dispose()
        {
            Pdf.Dispose();
        }
    }

    /// <summary>
    /// A page; images are drawn on it through its resources and content operators (PdfSharpCore).
    /// </summary>
    public class Page : IDisposable
    {
        internal PdfPage PdfPage { get; }

        internal Page(PdfPage page)
        {
            PdfPage = page;
            Contents = new OperatorCollection(this);
        }

        public Resources Resources { get; } = new Resources();

        public OperatorCollection Contents { get; }

        public void SetPageSize(double width, double height)
        {
            PdfPage.Width = width;
            PdfPage.Height = height;
        }

        public void Dispose()
        {
        }
    }

    public class Resources
    {
        public XImageCollection Images { get; } = new XImageCollection();
    }

    /// <summary>
    /// The page's images, numbered from 1.
    /// </summary>
    public class XImageCollection
    {
        private readonly System.Collections.Generic.List<XImage> _images = new System.Collections.Generic.List<XImage>();

        public void Add(System.IO.Stream image)
        {
            _images.Add(new XImage("Im" + (_images.Count + 1), image));
        }

        public int Count => _images.Count;

        public XImage this[int number] => _images[number - 1];

        internal XImage Find(string name) => _images.Find(i => i.Name == name);
    }

    public class XImage
    {
        internal XImage(string name, System.IO.Stream stream)
        {
            Name = name;
            Stream = stream;
        }

        public string Name { get; }

        internal System.IO.Stream Stream { get; }
    }

    /// <summary>
    /// The transformation matrix [a b c d e f] of PDF.
    /// </summary>
    public class Matrix
    {
        public double[] Values { get; }

        public Matrix(double[] values)
        {
            Values = values;
        }
    }

    public class Rectangle
    {
        public double LLX { get; }
        public double LLY { get; }
        public double URX { get; }
        public double URY { get; }

        public Rectangle(double llx, double lly, double urx, double ury)
        {
            LLX = llx;
            LLY = lly;
            URX = urx;
            URY = ury;
        }
    }

    /// <summary>
    /// The page's content operators: the graphics state (save/restore, matrix) is kept here and each image
    /// drawn ("Do") is painted on the page through PdfSharpCore, scaled and placed by the current matrix.
    /// </summary>
    public class OperatorCollection
    {
        private readonly Page _page;
        private readonly System.Collections.Generic.Stack<double[]> _saved = new System.Collections.Generic.Stack<double[]>();

        internal double[] Current { get; set; } = { 1, 0, 0, 1, 0, 0 };

        internal OperatorCollection(Page page)
        {
            _page = page;
        }

        public void Add(Operator.ContentOperator op)
        {
            op.Apply(this);
        }

        internal void Save() => _saved.Push(Current);

        internal void Restore() => Current = _saved.Pop();

        internal void Draw(string name)
        {
            var image = _page.Resources.Images.Find(name) ?? throw new ArgumentException("No image named " + name);
            var m = Current;
            using (var gfx = PdfSharpCore.Drawing.XGraphics.FromPdfPage(_page.PdfPage, PdfSharpCore.Drawing.XGraphicsPdfPageOptions.Append))
            using (var img = PdfSharpCore.Drawing.XImage.FromStream(() => image.Stream))
            {
                // PDF puts the origin bottom left, XGraphics top left.
                gfx.DrawImage(img, m[4], _page.PdfPage.Height.Point - m[5] - m[3], m[0], m[3]);
            }
        }
    }
}

namespace Aspose.Pdf.Operator
{
    public abstract class ContentOperator
    {
        internal abstract void Apply(OperatorCollection contents);
    }

    public class GSave : ContentOperator
    {
        internal override void Apply(OperatorCollection contents) => contents.Save();
    }

    public class GRestore : ContentOperator
    {
        internal override void Apply(OperatorCollection contents) => contents.Restore();
    }

    /// <summary>
    /// Multiplies the current matrix by the given one (scale and move; no rotation or skew).
    /// </summary>
    public class ConcatenateMatrix : ContentOperator
    {
        private readonly Matrix _matrix;

        public ConcatenateMatrix(Matrix matrix)
        {
            _matrix = matrix;
        }

        internal override void Apply(OperatorCollection contents)
        {
            double[] n = _matrix.Values, c = contents.Current;
            contents.Current = new[] { n[0] * c[0], 0, 0, n[3] * c[3], n[4] * c[0] + c[4], n[5] * c[3] + c[5] };
        }
    }

    public class Do : ContentOperator
    {
        private readonly string _name;

        public Do(string name)
        {
            _name = name;
        }

        internal override void Apply(OperatorCollection contents) => contents.Draw(_name);
    }
}

namespace Aspose.Pdf
{

    /// <summary>
    /// The pages, numbered from 1.
    /// </summary>
    public class PageCollection
    {
        private readonly PdfDocument _pdf;

        internal PageCollection(PdfDocument pdf)
        {
            _pdf = pdf;
        }

        public int Count => _pdf.PageCount;

        public Page Add() => new Page(_pdf.AddPage());

        public Page this[int number] => new Page(_pdf.Pages[number - 1]);
    }

    /// <summary>
    /// The document information dictionary; values are written through to the document.
    /// </summary>
    public class DocumentInfo
    {
        private readonly PdfDocumentInformation _info;

        public DocumentInfo(Document document)
        {
            _info = document.Pdf.Info;
        }

        public string Author { get => _info.Author; set => _info.Author = value; }
        public string Title { get => _info.Title; set => _info.Title = value; }
        public string Subject { get => _info.Subject; set => _info.Subject = value; }
        public string Keywords { get => _info.Keywords; set => _info.Keywords = value; }
        public DateTime CreationDate { get => _info.CreationDate; set => _info.CreationDate = value; }
        public DateTime ModDate { get => _info.ModificationDate; set => _info.ModificationDate = value; }

        /// <summary>
        /// Offset of the dates' time zone (kept with the dates by the writer's clock).
        /// </summary>
        public TimeSpan CreationTimeZone { get; set; }
    }
}

namespace Aspose.Pdf.Devices
{
    public class Resolution
    {
        public int X { get; }
        public int Y { get; }

        public Resolution(int x, int y)
        {
            X = x;
            Y = y;
        }

        public Resolution(int value) : this(value, value)
        {
        }
    }

    public abstract class ImageDevice
    {
        public Resolution Resolution { get; }

        protected ImageDevice(Resolution resolution)
        {
            Resolution = resolution;
        }
    }

    /// <summary>
    /// Drawing PDF pages needs a PDF renderer, which no served package supplies: Process reports that it can't.
    /// </summary>
    public abstract class PageDevice : ImageDevice
    {
        protected PageDevice(Resolution resolution) : base(resolution)
        {
        }

        public void Process(Page page, System.IO.Stream output)
        {
            throw new NotSupportedException("PDF pages cannot be drawn in this build: no PDF renderer is available.");
        }
    }

    public class BmpDevice : PageDevice
    {
        public BmpDevice(Resolution resolution) : base(resolution)
        {
        }
    }

    public class GifDevice : PageDevice
    {
        public GifDevice(Resolution resolution) : base(resolution)
        {
        }
    }

    public class JpegDevice : PageDevice
    {
        public JpegDevice(Resolution resolution) : base(resolution)
        {
        }
    }

    public class PngDevice : PageDevice
    {
        public PngDevice(Resolution resolution) : base(resolution)
        {
        }
    }
}

namespace Aspose.Pdf.Facades
{
    public class DocumentPrivilege
    {
        public bool AllowPrint { get; internal set; }
    }

    /// <summary>
    /// Facts about a PDF file (read by PdfPig and PdfSharpCore).
    /// </summary>
    public class PdfFileInfo : IDisposable
    {
        public PdfFileInfo(string filePath) : this(filePath, null)
        {
        }

        private readonly byte[] _pdf;
        private readonly string _password;
        private Document _document;

        public PdfFileInfo(string filePath, string password)
        {
            _pdf = System.IO.File.ReadAllBytes(filePath);
            _password = password;
            try
            {
                Document.CheckPassword(_pdf, null);
            }
            catch (InvalidPasswordException)
            {
                HasOpenPassword = true;
            }
        }

        /// <summary>
        /// The document, opened when first asked for: one with an open password refuses a wrong or missing one.
        /// </summary>
        public Document Document => _document ??= new Document(_pdf, _password);

        public bool HasOpenPassword { get; }

        public DocumentPrivilege GetDocumentPrivilege()
        {
            return new DocumentPrivilege { AllowPrint = Document.Pdf.SecuritySettings.PermitPrint };
        }

        public void Dispose()
        {
            _document?.Dispose();
        }
    }
}
