/*
 * Describes which document types a converter accepts and which image types it produces. It answers
 * support questions either by enum value or by a file extension matched against the enum names.
 */
using Elravo.Common.Descriptor.Element;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Elravo.Libraries.Common.Converter
{
    /// <summary>
    ///  描述格式转换工具支持的文件格式
    /// </summary>
    public class SupportedConvertFileType
    {
        List<DocumentFileType> input;
        List<ImageFileType> output;

        /// <summary>
        /// Both lists are kept by reference, not copied; a null list makes the later Contains or
        /// Any calls throw.
        /// </summary>
        public SupportedConvertFileType(List<DocumentFileType> input, List<ImageFileType> output)
        {
            this.input = input;
            this.output = output;
        }

        public List<DocumentFileType> Input
        {
            get { return this.input; }
        }

        public List<ImageFileType> Output
        {
            get { return this.output; }
        }

        public bool IsSupportedInput(DocumentFileType fileType)
        {
            return this.input.Contains(fileType);
        }

        public bool IsSupportedInput(string extension)
        {
            // Leading dots are stripped and both sides are lowercased before comparing with the
            // enum name, so ".PNG", "..png" and "png" all match a member named PNG; a null
            // extension throws.
            var ext = extension.TrimStart('.').ToLower();
            return this.input.Any(t => t.ToString().ToLower() == ext);
        }

        public bool IsSupportedOutput(ImageFileType fileType)
        {
            return this.output.Contains(fileType);
        }

        public bool IsSupportedOutput(string extension)
        {
            var ext = extension.TrimStart('.').ToLower();
            return this.output.Any(t => t.ToString().ToLower() == ext);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("InputFileType: ");
            if (this.Input != null)
            {
                foreach (var fileType in this.Input)
                {
                    sb.Append(fileType.ToString() + ", ");
                }
            }
            // Each type is followed by ", ", including the last one, and the output line ends
            // without a newline; a null list leaves only its label.
            sb.AppendLine();
            sb.Append("OutputFileType: ");
            if (this.Output != null)
            {
                foreach (var fileType in this.Output)
                {
                    sb.Append(fileType.ToString() + ", ");
                }
            }
            return sb.ToString();
        }
    }

}
