/*
 * Converts an Elravo print capability into the ADK's PrintCapabilities. GetPrintCapabilities first
 * gets a base object, restored from Base64-encoded serialized ADK data when the source carries it
 * and created empty when it does not. It then overwrites a fixed set of properties with values
 * read directly from the Elravo object. Each list property is filled by a private helper that maps
 * one Elravo element list through its element converter. Rect size, resolution and file type
 * conversions come from the shared ElravoToADKCommon base. The source is held from construction,
 * so every call converts the same data again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Rodemの印刷能力をADKの印刷能力へ変換する
    /// </summary>
    public class ElravoPrintCapabilityToADKPrintCapabilities : ElravoToADKCommon
    {
        /// <summary>
        /// Source capability from the constructor; it may be null, and GetPrintCapabilities then
        /// returns null.
        /// </summary>
        private Elravo.Common.Descriptor.BaseFunc.PrintCapability _printCapability;
        /// <summary>
        /// Takes the source as given with no null check; the null case is handled later, in
        /// GetPrintCapabilities.
        /// </summary>
        public ElravoPrintCapabilityToADKPrintCapabilities(Elravo.Common.Descriptor.BaseFunc.PrintCapability printCapability)
        {
            _printCapability = printCapability;
        }

        /// <summary>
        /// ADKプリント能力を取得する
        /// </summary>
        /// <returns></returns>
        public Norvirex.AppDevKit.Print.PrintCapabilities GetPrintCapabilities()
        {
            // Stays null when there is no source capability, and it is returned unchanged in that
            // case.
            PrintCapabilities printCapabilities = null;
            // A null Elravo capability yields a null result, not an empty capabilities object, so
            // callers must check for null.
            if (_printCapability != null)
            {
                // シリアライズデータからADKプリントケーパビリティを復帰。
                printCapabilities = CreateADKPrintCapabilities(_printCapability);

                // These assignments run after the base object is created, so each one replaces
                // whatever value the restored serialized data held for that property.
                printCapabilities.BorderlessSupport = _printCapability.BorderlessSupport;
                // Every list helper returns a list and never null; a null Elravo list becomes an
                // empty ADK list.
                printCapabilities.Colors = GetPrintColors(_printCapability.ColorsList);
                printCapabilities.DuplexSupport = _printCapability.DuplexSupport;
                printCapabilities.EconoModeSupport = _printCapability.EconoModeSupport;
                printCapabilities.Encodings = GetPrintEncodings(_printCapability.EncodingsList);
                printCapabilities.LayoutDirections = GetLayoutDirections(_printCapability.LayoutDirectionsList);
                printCapabilities.Layouts = GetLayouts(_printCapability.LayoutsList);
                printCapabilities.MaxCopyCount = _printCapability.MaxCopyCount;
                // With no max custom size, null is passed so the property is set to null even if
                // the restored data held a size.
                printCapabilities.MaxCustomMediaSize = ElravoToADKCommon.GetRectSize(_printCapability.HasMaxCustomMediaSize ? _printCapability.MaxCustomMediaSize : null);
                printCapabilities.MediaSizes = GetMediaSizes(_printCapability.MediaSizesList);
                printCapabilities.MediaTypes = GetMediaTypes(_printCapability.MediaTypesList);
                // Same rule as the max size: when HasMinCustomMediaSize is false, the ADK minimum
                // size becomes null.
                printCapabilities.MinCustomMediaSize = ElravoToADKCommon.GetRectSize(_printCapability.HasMinCustomMediaSize ? _printCapability.MinCustomMediaSize : null);
                printCapabilities.OutputBins = GetOutputBins(_printCapability.OutputBinsList);
                printCapabilities.PageOutputQualities = GetPageOutputQualities(_printCapability.PageOutputQualitiesList);
                // File types and resolutions use the static helpers on ElravoToADKCommon, which
                // the scan converter also uses.
                printCapabilities.PrintableFileTypes = ElravoToADKCommon.GetFileTypes(_printCapability.PrintableFileTypesList);
                printCapabilities.Resolutions = ElravoToADKCommon.GetResolutions(_printCapability.ResolutionsList);
                printCapabilities.ScalingTypes = GetScalingTypes(_printCapability.ScalingTypesList);
                printCapabilities.SecurePrintSupport = _printCapability.SecurePrintSupport;
                // Trays are the last property copied; any list-valued property missing from these
                // assignments keeps the value from the restored data.
                printCapabilities.Trays = GetTrays(_printCapability.TraysList);
            }
            return printCapabilities;
        }

        /// <summary>
        /// ADKプリントケーパビリティを作成。
        /// </summary>
        /// <returns>ADKプリントケーパビリティ</returns>
        /// <param name="printCapability">Rodemプリントケーパビリティ</param>
        private static PrintCapabilities CreateADKPrintCapabilities(Elravo.Common.Descriptor.BaseFunc.PrintCapability printCapability)
        {
            PrintCapabilities newPrintCapabilities;
            // Without serialized data there is nothing to restore, so a default PrintCapabilities
            // is the base for the copied fields.
            if (printCapability.HasSerializableData)
            {
                // シリアライズされたADKのプリントケーパビリティを取得
                // Base64デコード
                byte[] decodedData = Convert.FromBase64String(printCapability.SerializableData);

                // The restore runs inside the using block, so the stream is still open while
                // RestoreCapabilities reads it and is disposed afterwards.
                using (MemoryStream stream = new MemoryStream(decodedData))
                {
                    newPrintCapabilities = PrintCapabilities.RestoreCapabilities(new SerializableObject(stream));
                }
            }
            else
            {
                // Returns at once with an empty object; the caller then fills every copied
                // property on it.
                return (new PrintCapabilities());
            }
            return newPrintCapabilities;
        }

        /// <summary>
        /// Maps each Elravo color in order through PrintColorElementConverter; duplicates are kept,
        /// and null input gives an empty list.
        /// </summary>
        private static List<Norvirex.AppDevKit.Print.PrintColor> GetPrintColors(IEnumerable<Elravo.Common.Descriptor.Element.PrintColor> printColors)
        {
            List<Norvirex.AppDevKit.Print.PrintColor> colors = new List<Norvirex.AppDevKit.Print.PrintColor>();
            if (printColors != null)
            {
                // 色の生成
                foreach (Elravo.Common.Descriptor.Element.PrintColor color in printColors)
                {
                    colors.Add(PrintColorElementConverter.Convert(color));
                }
            }
            return colors;
        }
        /// <summary>
        /// Same pattern for encodings: one converted entry per input entry, in order, and an empty
        /// list on null.
        /// </summary>
        private static List<PrintEncoding> GetPrintEncodings(IEnumerable<PrintEncodingType> printEncodings)
        {
            List<PrintEncoding> encodings = new List<PrintEncoding>();
            if (printEncodings != null)
            {
                // PrintEncoding の生成
                foreach (PrintEncodingType encoding in printEncodings)
                {
                    encodings.Add(PrintEncodingElementConverter.Convert(encoding));
                }
            }
            return encodings;
        }

        /// <summary>
        /// Maps each layout direction through LayoutDirectionElementConverter, keeping order; null
        /// input gives an empty list.
        /// </summary>
        private static List<PrintLayoutDirection> GetLayoutDirections(IEnumerable<LayoutDirection> layoutDirections)
        {
            List<PrintLayoutDirection> directions = new List<PrintLayoutDirection>();
            if (layoutDirections != null)
            {
                // 用紙左右方向の生成

                foreach (LayoutDirection layout in layoutDirections)
                {
                    directions.Add(LayoutDirectionElementConverter.Convert(layout));
                }
            }
            return directions;
        }

        /// <summary>
        /// Layout types become ADK PrintLayout values one for one; an empty or null input gives an
        /// empty list.
        /// </summary>
        private static List<PrintLayout> GetLayouts(IEnumerable<LayoutType> layouts)
        {
            List<PrintLayout> printLayouts = new List<PrintLayout>();
            if (layouts != null)
            {
                // レイアウト
                foreach (LayoutType layout in layouts)
                {
                    printLayouts.Add(LayoutTypeElementConverter.Convert(layout));
                }
            }
            return printLayouts;
        }

        /// <summary>
        /// Media sizes are converted one for one by MediaSizeElementConverter, so an input of three
        /// sizes yields three ADK sizes.
        /// </summary>
        private static List<Norvirex.AppDevKit.Common.MediaSize> GetMediaSizes(IEnumerable<Elravo.Common.Descriptor.Element.MediaSize> mediaSizes)
        {
            List<Norvirex.AppDevKit.Common.MediaSize> sizes = new List<Norvirex.AppDevKit.Common.MediaSize>();
            if (mediaSizes != null)
            {
                // メディアサイズ

                foreach (Elravo.Common.Descriptor.Element.MediaSize size in mediaSizes)
                {
                    sizes.Add(MediaSizeElementConverter.Convert(size));
                }
            }
            return sizes;
        }

        /// <summary>
        /// Media types go through MediaTypeElementConverter in input order; null input leaves the
        /// result empty.
        /// </summary>
        private static List<Norvirex.AppDevKit.Print.PrintMediaType> GetMediaTypes(IEnumerable<Elravo.Common.Descriptor.Element.PrintMediaType> mediaTypes)
        {
            List<Norvirex.AppDevKit.Print.PrintMediaType> types = new List<Norvirex.AppDevKit.Print.PrintMediaType>();
            if (mediaTypes != null)
            {
                // メディアタイプ
                foreach (Elravo.Common.Descriptor.Element.PrintMediaType type in mediaTypes)
                {
                    types.Add(MediaTypeElementConverter.Convert(type));
                }
            }
            return types;
        }

        /// <summary>
        /// Output bins are mapped one for one; the list is never null even when the source list is.
        /// </summary>
        private static List<Norvirex.AppDevKit.Print.PrintOutputBin> GetOutputBins(IEnumerable<Elravo.Common.Descriptor.Element.PrintOutputBin> outputBins)
        {
            List<Norvirex.AppDevKit.Print.PrintOutputBin> printOutputBins = new List<Norvirex.AppDevKit.Print.PrintOutputBin>();
            if (outputBins != null)
            {
                // アウトプットビン
                foreach (Elravo.Common.Descriptor.Element.PrintOutputBin bin in outputBins)
                {
                    printOutputBins.Add(PrintOutputBinElementConverter.Convert(bin));
                }
            }
            return printOutputBins;
        }

        /// <summary>
        /// Quality types become PrintPageOutputQuality values through
        /// PrintQualityTypeElementConverter, one per input entry.
        /// </summary>
        private static List<PrintPageOutputQuality> GetPageOutputQualities(IEnumerable<PrintQualityType> printQualities)
        {
            List<PrintPageOutputQuality> qualities = new List<PrintPageOutputQuality>();
            if (printQualities != null)
            {
                // プリントページアウトプットクオリティ
                foreach (PrintQualityType quality in printQualities)
                {
                    qualities.Add(PrintQualityTypeElementConverter.Convert(quality));
                }
            }
            return qualities;
        }

        /// <summary>
        /// Scaling types are nested types of the Elravo PrintScaling element and are mapped by
        /// ScalingElementConverter.
        /// </summary>
        private static List<PrintScalingType> GetScalingTypes(IEnumerable<PrintScaling.Types.ScalingType> scalingTypes)
        {
            List<PrintScalingType> scalings = new List<PrintScalingType>();
            if (scalingTypes != null)
            {

                // スケーリングタイプの生成
                foreach (PrintScaling.Types.ScalingType scale in scalingTypes)
                {
                    scalings.Add(ScalingElementConverter.Convert(scale));
                }
            }
            return scalings;
        }

        /// <summary>
        /// Input trays are mapped one for one and in order; null input gives an empty list.
        /// </summary>
        private static List<Norvirex.AppDevKit.Print.PrintInputTray> GetTrays(IEnumerable<Elravo.Common.Descriptor.Element.PrintInputTray> inputTrays)
        {
            List<Norvirex.AppDevKit.Print.PrintInputTray> printInputTrays = new List<Norvirex.AppDevKit.Print.PrintInputTray>();
            if (inputTrays != null)
            {
                // 給紙トレイ
                foreach (Elravo.Common.Descriptor.Element.PrintInputTray tray in inputTrays)
                {
                    printInputTrays.Add(PrintInputTrayElementConverter.Convert(tray));
                }
            }
            return printInputTrays;
        }
    }
}
