/*
 * Static conversion helpers for mapping Elravo descriptor elements (document sizes, rectangle
 * sizes, resolutions and file types) into AppDevKit types. Collection helpers turn a null source
 * into an empty list, while single-value helpers return null for null input.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
using Norvirex.AppDevKit.Copy;
using System;
using DocumentSize = Norvirex.AppDevKit.Common.DocumentSize;
using RectSize = Norvirex.AppDevKit.Common.RectSize;
using Resolution = Norvirex.AppDevKit.Common.Resolution;
using FileType = Norvirex.AppDevKit.Common.FileType;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Holds no state; subclasses inherit these static methods so they can call them without
    /// qualification.
    /// </summary>
    public class ElravoToADKCommon
    {
        public static List<DocumentSize> GetDocumentSizes(IEnumerable<Elravo.Common.Descriptor.Element.DocumentSize> docs)
        {
            List<DocumentSize> papers = new List<DocumentSize>();

            if (docs != null)
            {
                foreach (var paper in docs)
                {
                    papers.Add(DocumentSizeElementConverter.Convert(paper));
                }
            }
            return papers;
        }

        /// <summary>
        /// Unit goes through the unit converter while Width and Height are copied unchanged, so the
        /// values stay in the source unit rather than being rescaled.
        /// </summary>
        public static RectSize GetRectSize(Elravo.Common.Descriptor.Element.RectSize rect)
        {
            if (rect == null)
            {
                return null;
            }

            RectSize rct = new RectSize()
            {
                Unit = UnitElementConverter.Convert(rect.Unit)
            };

            rct.Width = rect.Width;
            rct.Height = rect.Height;

            return rct;
        }

        /// <summary>
        /// Returning null for null lets callers pass a descriptor field guarded by its Has flag.
        /// Xdpi and Ydpi copy straight across, so 300 by 600 stays 300 by 600.
        /// </summary>
        public static Resolution GetResolution(Elravo.Common.Descriptor.Element.Resolution res)
        {
            if (res == null)
            {
                return null;
            }

            Resolution rct = new Resolution()
            {
                XDpi = res.Xdpi,
                YDpi = res.Ydpi
            };
            return rct;
        }

        /// <summary>
        /// Builds each Resolution inline with the same field copy as GetResolution, keeping source
        /// order.
        /// </summary>
        public static List<Resolution> GetResolutions(IEnumerable<Elravo.Common.Descriptor.Element.Resolution> resolutions)
        {
            List<Resolution> rs = new List<Resolution>();

            if (resolutions != null)
            {
                foreach (var res in resolutions)
                {
                    rs.Add(new Resolution()
                    {
                        XDpi = res.Xdpi,
                        YDpi = res.Ydpi
                    });
                }
            }
            return rs;
        }

        /// <summary>
        /// A null input gives an empty list; each file type maps one-to-one, in order.
        /// </summary>
        public static List<FileType> GetFileTypes(IEnumerable<Elravo.Common.Descriptor.Element.FileType> fileTypes)
        {
            List<FileType> fs = new List<FileType>();

            if (fileTypes != null)
            {
                foreach (var fileType in fileTypes)
                {
                    fs.Add(FileTypeElementConverter.Convert(fileType));
                }
            }
            return fs;
        }
    }
}
