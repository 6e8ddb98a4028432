/*
 * Static conversions for element types used by both the print and scan converters, which inherit
 * from this class and call these methods through it. Each list method returns a new list with one
 * entry per input element, in order, and an empty list when the input is null. The two
 * single-value methods return null for null input, which lets callers pass null when a Has flag is
 * false.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Rodemのケーパビリティ共通項目をADKの共通項目へ変換するクラス
    /// printとscan共通のpublicメソッド
    /// </summary>
    public class ElravoToADKCommon
    {
        /// <summary>
        /// One ADK size per Elravo size, in order; FB, ADF and Auto lists in the scan converter all
        /// go through here.
        /// </summary>
        public static List<Norvirex.AppDevKit.Common.DocumentSize> GetDocumentSizes(IEnumerable<Elravo.Common.Descriptor.Element.DocumentSize> docs)
        {
            List<Norvirex.AppDevKit.Common.DocumentSize> documentSizes = new List<Norvirex.AppDevKit.Common.DocumentSize>();
            if (docs != null)
            {
                // 用紙サイズの生成
                foreach (Elravo.Common.Descriptor.Element.DocumentSize size in docs)
                {
                    documentSizes.Add((DocumentSizeElementConverter.Convert(size)));
                }
            }
            return documentSizes;
        }

        /// <summary>
        /// Null in gives null out. Otherwise the unit is mapped by UnitElementConverter, and width
        /// and height are copied as they are, with no scaling.
        /// </summary>
        public static Norvirex.AppDevKit.Common.RectSize GetRectSize(Elravo.Common.Descriptor.Element.RectSize rect)
        {
            if (rect == null)
            {
                return null;
            }

            return new Norvirex.AppDevKit.Common.RectSize
            {
                Unit = UnitElementConverter.Convert(rect.Unit),
                Width = rect.Width,
                Height = rect.Height,
            };
        }

        /// <summary>
        /// Null gives null; otherwise Xdpi and Ydpi are copied straight across, so 300 by 600 stays
        /// 300 by 600.
        /// </summary>
        public static Norvirex.AppDevKit.Common.Resolution GetResolution(
            Elravo.Common.Descriptor.Element.Resolution res)
        {
            if (res == null)
            {
                return null;
            }

            return new Norvirex.AppDevKit.Common.Resolution
            {
                XDpi = res.Xdpi,
                YDpi = res.Ydpi,
            };
        }

        /// <summary>
        /// Builds each ADK resolution inline from Xdpi and Ydpi instead of calling GetResolution.
        /// </summary>
        public static List<Norvirex.AppDevKit.Common.Resolution> GetResolutions(IEnumerable<Elravo.Common.Descriptor.Element.Resolution> resolutions)
        {
            List<Norvirex.AppDevKit.Common.Resolution> adkResolutions = new List<Norvirex.AppDevKit.Common.Resolution>();
            if (resolutions != null)
            {
                foreach (Elravo.Common.Descriptor.Element.Resolution res in resolutions)
                {
                    adkResolutions.Add(new Norvirex.AppDevKit.Common.Resolution()
                    {
                        XDpi = res.Xdpi,
                        YDpi = res.Ydpi,
                    });
                }
            }
            return adkResolutions;
        }

        /// <summary>
        /// File types are mapped one for one by FileTypeElementConverter; null input gives an empty
        /// list.
        /// </summary>
        public static List<Norvirex.AppDevKit.Common.FileType> GetFileTypes(IEnumerable<Elravo.Common.Descriptor.Element.FileType> fileTypes)
        {
            List<Norvirex.AppDevKit.Common.FileType> types = new List<Norvirex.AppDevKit.Common.FileType>();
            if (fileTypes != null)
            {
                foreach (Elravo.Common.Descriptor.Element.FileType type in fileTypes)
                {
                    types.Add(FileTypeElementConverter.Convert(type));
                }
            }
            return types;
        }
    }
}
