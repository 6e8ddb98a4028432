using System.Text;


namespace Elravo.Libraries.Common.Converter
{
    /// <summary>
    /// Describes what a document conversion backend accepts: its supported file types plus
    /// per-format size limits in KB and page limits. The per-format fields come in word, excel,
    /// powerpoint and pdf pairs, and there is a separate page limit for SearchPDF.
    /// </summary>
    public class ConvertCapability
    {
        /// <summary>
        /// 0 - no limit.
        /// </summary>
        public const int NO_LIMIT = 0;

        /// <summary>
        /// This may be null. In that case ToString prints only the "SupportedConvertFileType: "
        /// heading and goes on to the limits.
        /// </summary>
        public SupportedConvertFileType SupportedFileType { get; set; }

        /// <summary>
        /// The limit of input file size (Unit: KB)
        /// only available for word, excel, ppt
        /// </summary>
        public int maxSize { get; set; }

        /// <summary>
        /// The limit of convert page number of input file
        /// no limit if <value>ConvertCapability.NO_LIMIT</value> . Default - no limit.
        /// </summary>
        public int maxPage { get; set; }

        /// <summary>
        /// The limit of input word file size (Unit: KB)
        /// 0 if not supported.
        /// </summary>
        public int wordMaxSizeKb { get; set; }

        /// <summary>
        /// The limit of input word file page number
        /// </summary>
        public int wordMaxPage { get; set; }

        /// <summary>
        /// The limit of input excel file size (Unit: KB)
        /// 0 if not supported.
        /// </summary>
        public int excelMaxSizeKb { get; set; }

        /// <summary>
        /// The limit of input excel file page number
        /// 0 if not supported.
        /// </summary>
        public int excelMaxPage { get; set; }

        /// <summary>
        /// The limit of input powerpoint file size (Unit: KB)
        /// 0 if not supported.
        /// </summary>
        public int powerpointMaxSizeKb { get; set; }

        /// <summary>
        /// The limit of input powerpoint file page number
        /// 0 if not supported.
        /// </summary>
        public int powerpointMaxPage { get; set; }

        /// <summary>
        /// The limit of input pdf file size (Unit: KB)
        /// 0 if not supported.
        /// </summary>
        public int pdfMaxSizeKb { get; set; }

        /// <summary>
        /// The limit of input pdf file page number
        /// 0 if not supported.
        /// </summary>
        public int pdfMaxPage { get; set; }

        /// <summary>
        /// The limit of input pdf file page number in SearchPDF call
        /// 0 if not supported.
        /// </summary>
        public int searchpdfMaxPage { get; set; }

        /// <summary>
        /// Produces a multi-line dump with one field per line, meant for logging. A limit of 0 is
        /// printed as-is, for example "maxPage: 0", which means NO_LIMIT for maxPage.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("SupportedConvertFileType: ");
            if (this.SupportedFileType != null)
            {
                sb.AppendLine(this.SupportedFileType.ToString());
            }
            sb.AppendLine("maxSize: " + this.maxSize);
            sb.AppendLine("maxPage: " + this.maxPage);
            sb.AppendLine("wordMaxSizeKb: " + this.wordMaxSizeKb);
            sb.AppendLine("wordMaxPage: " + this.wordMaxPage);
            sb.AppendLine("excelMaxSizeKb: " + this.excelMaxSizeKb);
            sb.AppendLine("excelMaxPage: " + this.excelMaxPage);
            sb.AppendLine("powerpointMaxSizeKb: " + this.powerpointMaxSizeKb);
            sb.AppendLine("powerpointMaxPage: " + this.powerpointMaxPage);
            sb.AppendLine("pdfMaxSizeKb: " + this.pdfMaxSizeKb);
            sb.AppendLine("pdfMaxPage: " + this.pdfMaxPage);
            sb.AppendLine("searchpdfMaxPage: " + this.searchpdfMaxPage);
            return sb.ToString();

        }
    }

}
