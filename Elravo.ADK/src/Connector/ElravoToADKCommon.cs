/*
 * Shared static helpers that turn descriptor document sizes, rectangles, resolutions and file
 * types into their development kit equivalents. List helpers keep input order and return an empty
 * list for a null sequence, while the single-value helpers return null for null input so optional
 * descriptor fields can pass through as null.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Descriptor.Element;
using DocumentSize = Norvirex.AppDevKit.Common.DocumentSize;
using RectSize = Norvirex.AppDevKit.Common.RectSize;
using Resolution = Norvirex.AppDevKit.Common.Resolution;
using FileType = Norvirex.AppDevKit.Common.FileType;

namespace Elravo.ADK.Connector
{
    public class ElravoToADKCommon
    {
        public static List<DocumentSize> GetDocumentSizes(IEnumerable<Elravo.Common.Descriptor.Element.DocumentSize> docs)
        {
            var sizes = new List<DocumentSize>();
            if (docs != null)
            {
                foreach (var paper in docs)
                {
                    sizes.Add(DocumentSizeElementConverter.Convert(paper));
                }
            }

            return sizes;
        }

        /// <summary>
        /// Width and Height are copied unchanged, and only the unit goes through a converter.
        /// </summary>
        public static RectSize GetRectSize(Elravo.Common.Descriptor.Element.RectSize rect)
        {
            if (rect == null)
            {
                return null;
            }

            return new RectSize()
            {
                Unit = UnitElementConverter.Convert(rect.Unit),
                Width = rect.Width,
                Height = rect.Height
            };
        }

        /// <summary>
        /// Copies the two dpi values as they are, so a descriptor with Xdpi 300 and Ydpi 600 gives
        /// XDpi 300 and YDpi 600.
        /// </summary>
        public static Resolution GetResolution(Elravo.Common.Descriptor.Element.Resolution res)
        {
            if (res == null)
            {
                return null;
            }

            return new Resolution()
            {
               XDpi = res.Xdpi,
               YDpi = res.Ydpi
            };
        }

        /// <summary>
        /// Builds each Resolution inline instead of calling GetResolution, so a null entry is not
        /// turned into null and entries are expected to be non-null.
        /// </summary>
        public static List<Resolution> GetResolutions(IEnumerable<Elravo.Common.Descriptor.Element.Resolution> resolutions)
        {
            var resList = new List<Resolution>();
            if (resolutions != null)
            {
                foreach (var res in resolutions)
                {
                    resList.Add(new Resolution()
                    {
                        XDpi = res.Xdpi,
                        YDpi = res.Ydpi
                    });
                }
            }

            return resList;
        }

        /// <summary>
        /// Converts file types one by one in input order, and a null sequence gives an empty list.
        /// </summary>
        public static List<FileType> GetFileTypes(IEnumerable<Elravo.Common.Descriptor.Element.FileType> fileTypes)
        {
            var fileTypesADK = new List<FileType>();
            if (fileTypes != null)
            {
                foreach (var fileType in fileTypes)
                {
                    fileTypesADK.Add(FileTypeElementConverter.Convert(fileType));
                }
            }

            return fileTypesADK;
        }
    }
}
