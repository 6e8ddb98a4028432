/*
 * Data holders for batch image conversion: the request with source images, output folder and
 * target type, the result with produced files, error details and a success flag, and a per-page
 * progress report.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Error;

namespace Elravo.Libraries.Common.Converter
{
    public class ImageConvertParam
    {
        public List<string> SrcFiles { get; set; }

        public string DstDir { get; set; }

        public ImageFileType DstFileType { get; set; }
    }


    public class ImageConvertResult
    {
        public List<string> FileList { get; set; }

        public ElravoErrorInfo ErrorInfo { get; set; }

        /// <summary>The document file the OCR path writes, and whether it was written.</summary>
        public string Output { get; set; }

        public bool Successful { get; set; }
    }

    public class ImageConvertCallbackResult
    {
        public string FilePath { get; set; }
        public int CurPage { get; set; }
        public int TotalPage { get; set; }
        /// <summary>
        /// Read-only; only the four-argument constructor sets it, so an instance built with the
        /// parameterless constructor keeps it null.
        /// </summary>
        public InputFileInfo inputFileInfo { get; }

        public ImageConvertCallbackResult()
        {
        }

        /// <summary>
        /// currentPage and totalPage are stored as given, with no range checks.
        /// </summary>
        public ImageConvertCallbackResult(string filePath, int currentPage, int totalPage, InputFileInfo inputFileInfo = null)
        {
            this.FilePath = filePath;
            this.CurPage = currentPage;
            this.TotalPage = totalPage;
            this.inputFileInfo = inputFileInfo;
        }
    }

}
