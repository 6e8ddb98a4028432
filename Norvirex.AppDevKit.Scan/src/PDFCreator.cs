using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.IsolatedStorage;
using Norvirex.IO;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Writes a single-pass PDF in which each page takes three consecutive objects: the page, its
    /// JPEG image and its content stream.
    /// </summary>
    public class PDFCreator
    {
        /// <summary>
        /// 72pt = 1inch
        /// </summary>
        private const int INCH_PER_POINT = 72;
        private int _index { get; set; }
        private List<int> _pageIndices { get; set; }
        private List<CrossReference> _crossReferences { get; set; }

        private class CrossReference
        {
            public long Address { get; set; }
            public bool New { get; set; }
            public bool Use { get; set; }
        }

        /// <summary>
        /// Scanned page data
        /// </summary>
        public class PageData
        {
            /// <summary>
            /// JPEG File
            /// </summary>
            public IBrFileInfo ImageFile { get; set; }
            /// <summary>
            /// Image width (dots)
            /// </summary>
            public int ImageWidth { get; set; }
            /// <summary>
            /// Image height (dots)
            /// </summary>
            public int ImageHeight { get; set; }
            /// <summary>
            /// Page width (inch)
            /// </summary>
            public double PageWidth { get; set; }
            /// <summary>
            /// Page height (inch)
            /// </summary>
            public double PageHeight { get; set; }
            /// <summary>
            /// Page number
            /// </summary>
            public int PageNumber { get; set; }
        }

        private List<PageData> _pageData { get; set; }

        //-------------------------------------------------
        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="pages">List of PageData</param>
        public PDFCreator(List<PageData> pages)
        {
            _pageData = pages;
        }

        /// <summary>
        /// Create PDF file
        /// </summary>
        /// <param name="targetFile">Target PDF File</param>
        public void Save(IBrFileInfo targetFile)
        {
            // Any exception, including a failure to open a JPEG, is passed on to the caller; the
            // target can still be left holding a partial PDF.
            try
            {
                // Object numbers start at 3 because 1 (Catalog) and 2 (Pages) are only written in
                // Finalize, once every page object number is known.
                _index = 3;
                _crossReferences = new List<CrossReference>();
                _pageIndices = new List<int>();

                using (Stream buffer = targetFile.Open(BrFileMode.Create))
                {
                    Initialize(buffer);
                    for (int i = 0; i < _pageData.Count; i++)
                    {
                        WriteImage(buffer, _pageData[i], i + 1);
                    }
                    Finalize(buffer);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        //-------------------------------------------------
        /// <summary>
        /// Prepend PDF Header and Cross refernce list placeholder
        /// </summary>
        /// <param name="buffer">PDF Data</param>
        private void Initialize(Stream buffer)
        {
            string str = null;
            byte[] data = null;

            // Entry 0 of the cross-reference table is the head of the free list: offset 0,
            // generation 65535, flag "f".
            _crossReferences.Add(new CrossReference { Address = 0, New = false, Use = false });

            // Header
            str = "%PDF-1.3\r\n";
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            buffer.Flush();
        }
        //-------------------------------------------------
        /// <summary>
        /// Append JPEG image file to PDF file
        /// </summary>
        /// <param name="buffer">PDF Data</param>
        /// <param name="scannedData">Scanned Imate Data</param>
        /// <param name="label">JPEG data label</param>
        private void WriteImage(Stream buffer, PageData scannedData, int label)
        {
            string str = null;
            byte[] data = null;

            // Address is the byte offset where the object begins, taken from Length, so every
            // write must append at the end of the stream.
            _crossReferences.Add(new CrossReference { Address = buffer.Length, New = true, Use = true });
            // The page's own object number is kept for the /Kids array written in Finalize.
            _pageIndices.Add(_index);

            // Header of page information
            str = string.Format("{0} 0 obj\r\n", _index++);
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            // Dictionary of page information
            str = string.Format(CultureInfo.InvariantCulture, "<</Type /Page\r\n/Parent 2 0 R\r\n/Resources <</XObject <</Im{0} {1} 0 R>> /ProcSet [/PDF /ImageC]>>\r\n/MediaBox [0 0 {2} {3}]\r\n/Contents [{4} 0 R]\r\n>>\r\n",
                label, _index, scannedData.PageWidth * INCH_PER_POINT, scannedData.PageHeight * INCH_PER_POINT, _index + 1);
            str += "endobj\r\n"; // Footer of page information
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            _crossReferences.Add(new CrossReference { Address = buffer.Length, New = true, Use = true });

            // Header of image information
            str = string.Format("{0} 0 obj\r\n", _index++);
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            // The whole JPEG is held in memory and embedded unchanged through /DCTDecode; /Length
            // must equal its byte count.
            byte[] jpegBin = ReadFromFile(scannedData.ImageFile);

            // Dictionary of image information
            str = string.Format("<</Type /XObject\r\n/Subtype /Image\r\n/Filter /DCTDecode\r\n/Width {0}\r\n/Height {1}\r\n/Length {2}\r\n/BitsPerComponent 8\r\n/ColorSpace /DeviceRGB\r\n>>\r\n",
                scannedData.ImageWidth, scannedData.ImageHeight, jpegBin.Length);
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            // Image data
            str = "stream\r\n";
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            buffer.Write(jpegBin, 0, jpegBin.Length);

            // The CRLF before endstream is not counted in /Length.
            str = "\r\n";
            str += "endstream\r\n"; // Image Data Footer
            str += "endobj\r\n"; // Footer of image information
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            _crossReferences.Add(new CrossReference { Address = buffer.Length, New = true, Use = true });

            // Header of page number
            str = string.Format("{0} 0 obj\r\n", _index++);
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);
            
            // Display data
            string displayData = string.Format(CultureInfo.InvariantCulture, "q\r\n{0} 0 0 {1} 0 0 cm\r\n/Im{2} Do\r\nQ",
                scannedData.PageWidth * INCH_PER_POINT, scannedData.PageHeight * INCH_PER_POINT, label);
            byte[] displayBin = Encoding.UTF8.GetBytes(displayData);

            // Dictionary of page number
            str = string.Format("<</Length {0}>>\r\n", displayBin.Length);
            str += "stream\r\n";
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            buffer.Write(displayBin, 0, displayBin.Length);

            str = "\r\n";
            str += "endstream\r\n";
            str += "endobj\r\n"; // Footer of page number
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            buffer.Flush();

        }
        //-------------------------------------------------
        /// <summary>
        /// Fill cross refenrece list and append trailer
        /// </summary>
        /// <param name="buffer">PDF Data</param>
        private void Finalize(Stream buffer)
        {
            string str = null;
            byte[] data = null;

            // Inserting at index 1 and then 2 shifts the page entries so that list position equals
            // object number, which the xref table relies on.
            _crossReferences.Insert(1, new CrossReference { Address = buffer.Length, New = true, Use = true });
            str = string.Format("1 0 obj\r\n", _index++); // Root info header
            str += string.Format("<</Type /Catalog\r\n/Pages 2 0 R>>\r\n"); // Root info dictionary
            str += "endobj\r\n"; // Root info footer
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            _crossReferences.Insert(2, new CrossReference { Address = buffer.Length, New = true, Use = true });
            str = string.Format("2 0 obj\r\n", _index++); // Pages info header
            str += string.Format("<</Type /Pages\r\n/Kids ["); // Pages list header
            // With no pages, /Kids is empty and /Count is 0.
            foreach (int index in _pageIndices)
            {
                str += string.Format("{0} 0 R\r\n", index); // Pages item
            }
            str += string.Format("]\r\n/Count {0}>>\r\n", _pageIndices.Count); // Pages list footer
            str += "endobj\r\n"; // Page info footer
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            // Cross reference list
            long xrefAddress = buffer.Length;

            // Cross reference header
            str = "xref\r\n";
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            // Cross reference list header
            str = string.Format("0 {0}\r\n", _crossReferences.Count);
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            // Cross reference list body
            foreach (CrossReference xref in _crossReferences)
            {
                // This column is the generation number: 00000 for objects in use, 65535 for the
                // free entry 0.
                string address = xref.New ? "00000" : "65535";
                string use = xref.Use ? "n" : "f";
                // Each entry must be exactly 20 bytes: 10 digits, a space, 5 digits, a space, the
                // flag and CRLF.
                str = string.Format("{0:D10} {1} {2}\r\n", xref.Address, address, use);
                data = Encoding.UTF8.GetBytes(str);
                buffer.Write(data, 0, data.Length);
            }

            // Trailer header
            str = "trailer\r\n";
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            // Trailer dictionary
            str = string.Format("<</Size {0}\r\n/Root 1 0 R>>\r\n", _crossReferences.Count);
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            // Footer file terminator
            str = "startxref\r\n";
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);
            str = string.Format("{0}\r\n", xrefAddress);
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            // File terminator
            str = "%%EOF";
            data = Encoding.UTF8.GetBytes(str);
            buffer.Write(data, 0, data.Length);

            buffer.Flush();
        }
        //-------------------------------------------------
        /// <summary>
        /// Read file as binary
        /// </summary>
        /// <param name="file">Read file</param>
        /// <returns>file data</returns>
        private static byte[] ReadFromFile(IBrFileInfo file)
        {
            using (Stream stream = file.Open(BrFileMode.Open))
            {
                byte[] jpegBin = new byte[stream.Length];
                stream.Read(jpegBin, 0, jpegBin.Length);
                return jpegBin;
            }
        }
        //-------------------------------------------------
    }
}
