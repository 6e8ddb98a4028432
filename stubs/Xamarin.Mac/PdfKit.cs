// Stands in for Xamarin.Mac's PdfKit: documents and pages read through PdfSharpCore (page count, boxes, rotation, locks); pages are not drawn.
using System;
using System.IO;
using CoreGraphics;
using Foundation;
using PdfSharpCore.Pdf.IO;

namespace PdfKit
{
    public enum PdfDisplayBox : long
    {
        Media,
        Crop,
        Bleed,
        Trim,
        Art,
    }

    public class PdfDocument : NSObject
    {
        PdfSharpCore.Pdf.PdfDocument document;

        /// <summary>A document that needs a password to open is locked: it shows no pages until unlocked.</summary>
        public PdfDocument(NSData data)
        {
            Bytes = data.ToArray();
            try
            {
                document = PdfReader.Open(new MemoryStream(Bytes), PdfDocumentOpenMode.Import);
            }
            catch (PdfReaderException)
            {
                IsLocked = true;
                IsEncrypted = true;
            }
        }

        internal byte[] Bytes { get; }
        public bool IsLocked { get; private set; }
        public bool IsEncrypted { get; }
        public bool AllowsPrinting => document != null && document.SecuritySettings.PermitPrint;
        public bool AllowsCopying => document != null && document.SecuritySettings.PermitExtractContent;
        public nint PageCount => document?.PageCount ?? 0;
        public PdfPage GetPage(nint index) => document == null || index < 0 || index >= PageCount ? null : new PdfPage(document.Pages[(int)index]);

        public bool Unlock(string password)
        {
            if (!IsLocked) return true;
            try
            {
                document = PdfReader.Open(new MemoryStream(Bytes), password, PdfDocumentOpenMode.Import);
                IsLocked = false;
            }
            catch (Exception) { }
            return !IsLocked;
        }
    }

    public class PdfPage : NSObject
    {
        readonly PdfSharpCore.Pdf.PdfPage page;

        internal PdfPage(PdfSharpCore.Pdf.PdfPage page) { this.page = page; }

        public nint Rotation => page.Rotate;

        public CGRect GetBoundsForBox(PdfDisplayBox box)
        {
            var rect = box == PdfDisplayBox.Crop ? page.CropBox : page.MediaBox;
            return new CGRect(rect.X1, rect.Y1, rect.Width, rect.Height);
        }

        /// <summary>No PDF renderer here: the context is left as it is.</summary>
        public void Draw(PdfDisplayBox box, CGContext context) { }
    }
}
