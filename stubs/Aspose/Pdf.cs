// Stand-in for Aspose.Pdf (licensed library): opening, encrypting and saving a PDF is handed to PdfSharpCore; the licence always refuses.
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

        public Document(string filePath)
        {
            try
            {
                Pdf = PdfReader.Open(filePath, PdfDocumentOpenMode.Modify);
            }
            catch (PdfReaderException ex) when (ex.Message.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                throw new InvalidPasswordException(ex.Message, ex);
            }
        }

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
