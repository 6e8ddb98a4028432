using Elravo.Common.Descriptor.Element;
using System;
using System.Collections.Generic;
using System.Text;

namespace Elravo.Functions.BaseFunc
{
    public class PrintPreveiwImage
    {
        /// <summary>
        /// Each member's value is its angle, so a cast gives degrees directly, e.g.
        /// (int)ClockWise_270 is 270. Being zero, ClockWise_0 is the default for TopSideAngle.
        /// </summary>
        public enum RotateDegree
        {
            ClockWise_0 = 0,
            ClockWise_90 = 90,
            ClockWise_180 = 180,
            ClockWise_270 = 270
        }
        /// <summary>
        /// Image witdh vizualize values
        /// </summary>
        public int WidthPixel { get; set; }
        /// <summary>
        /// Image height vizualize values
        /// </summary>
        public int HeightPixel { get; set; }
        /// <summary>
        /// Image type for desired output image like bmp,jpg,gif,png
        /// </summary>
        public FileType PreviewFileType { get; set; }
        /// <summary>
        /// Full path of output image
        /// </summary>
        public String PreviewImage { get; set; }
        /// <summary>
        /// Source or original images for print
        /// </summary>  
        public List<String> SourceImages { get; set; }
        /// <summary>
        /// Image or image index in printed document
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Top side view desired angle in degree
        /// </summary>
        public RotateDegree TopSideAngle { get; set; }


        public override string ToString()
        {
            var bldr = new StringBuilder();



            bldr.AppendLine("WidthPixel: " + WidthPixel.ToString());
            bldr.AppendLine("HeightPixel: " + HeightPixel.ToString());
            bldr.AppendLine("PreviewFileType: " + PreviewFileType.ToString());
            // A null path prints as nothing after the label.
            bldr.AppendLine("PreviewImage: " + PreviewImage);
            bldr.AppendLine("PageIndex: " + PageIndex.ToString());
            bldr.AppendLine("TopSideAngle: " + TopSideAngle.ToString());
            // Source paths go on one line separated by single spaces, so a path containing a space
            // cannot be split back out; null and empty lists print the same.
            bldr.Append("SourceImages:");
            if (SourceImages != null)
            {
                foreach (var image in SourceImages)
                {
                    bldr.Append(" " + image);
                }
            }
            bldr.Append(Environment.NewLine);
            return bldr.ToString();
        }


    }
}
