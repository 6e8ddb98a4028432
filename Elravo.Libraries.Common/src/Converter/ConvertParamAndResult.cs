/*
 * Data holders for a page conversion. ConvertParam carries a source file, output folder, image
 * type, resolution, password and an optional page list. ConvertResult lists the produced files,
 * and ConvertCallbackResult reports one page's path and position. Each ToString builds a
 * multi-line text dump, with the password masked.
 */
using Elravo.Common.Descriptor.Element;
using System;
using System.Collections.Generic;
using System.Text;


namespace Elravo.Libraries.Common.Converter
{
    public class ConvertParam
    {
        public string SrcFile { get; set; }

        public string DstDir { get; set; }

        public ImageFileType DstFileType { get; set; }

        public int XDpi { get; set; }

        public int YDpi { get; set; }

        public string Password { get; set; }

        public List<string> PageList { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("SrcFile: " + this.SrcFile);
            sb.AppendLine("DstDir: " + this.DstDir);
            sb.AppendLine("DstFileType: " + this.DstFileType.ToString());

            sb.AppendLine("XDpi: " + this.XDpi);
            sb.AppendLine("YDpi: " + this.YDpi);
            // A null or empty password is printed as it is, which is empty text; any other value
            // is replaced by six asterisks, so the password itself never reaches the output.
            sb.AppendLine("Password: " + (string.IsNullOrEmpty(this.Password) ? this.Password : "******"));

            if (this.PageList != null)
            {
                // Every page gets a trailing comma, so ["1", "3"] prints as "Convert Pages: [ 1,
                // 3,  ]"; a null list leaves this line out entirely.
                sb.Append("Convert Pages: [ ");
                foreach (var p in this.PageList)
                {
                    sb.Append(p + ", ");
                }
                sb.AppendLine(" ]");
            }
            return sb.ToString();
        }
    }


    public class ConvertResult
    {
        public List<string> FileList { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("FileList: ");
            // A null list yields only the "FileList: " header line.
            if (this.FileList != null)
            {
                foreach (var file in this.FileList)
                {
                    sb.AppendLine(file.ToString());
                }
            }
            return sb.ToString();

        }
    }

    public class ConvertCallbackResult
    {
        public string FilePath { get; set; }
        public int CurPage { get; set; }
        public int TotalPage { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.AppendLine("FilePath: " + this.FilePath);
            sb.AppendLine("CurPage: " + this.CurPage);
            sb.AppendLine("TotalPage: " + this.TotalPage);

            return sb.ToString();
        }
    }
}
