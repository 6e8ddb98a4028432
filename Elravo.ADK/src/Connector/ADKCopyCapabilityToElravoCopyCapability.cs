/*
 * Converts a device copy capability of the Br types into the Elravo CopyCapability by converting
 * each sub-capability through its own private method and passing the result to one CopyCapability
 * builder. Most enumerated sub-capabilities follow one pattern: drop NOT_SUPPORTED and any value
 * the matching element converter rejects, convert the rest, and take the device default if it is
 * convertible or else the first kept item. Numeric settings go through GetValueRange. The
 * enlarge/reduce capability is rebuilt from a mixed item list. The validation group keeps the same
 * filters for each pair of related settings. The only state is the source capability given to the
 * constructor; GetElravoCopyCapability can be called any number of times and rebuilds the result
 * each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Norvirex.DataControl;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Holds one source capability and builds a new Elravo copy capability from it on each call to
    /// GetElravoCopyCapability; no result is cached between calls.
    /// </summary>
    public class ADKCopyCapabilityToElravoCopyCapability
    {
        /// <summary>
        /// ADKコピー機能Capability
        /// </summary>
        private BrCopyCapability adkCopyCapability = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="adkCopyCapability">ADKコピー機能Capability</param>
        public ADKCopyCapabilityToElravoCopyCapability(BrCopyCapability adkCopyCapability)
        {
            // The reference is kept as passed and read only when GetElravoCopyCapability runs. A
            // null here shows up there as an exception that gets logged.
            this.adkCopyCapability = adkCopyCapability;
        }

        /// <summary>
        /// ADKコピー機能Capabilityを変換して、RodemコピーCapabilityを取得する
        /// </summary>
        /// <returns>RodemコピーCapability</returns>
        public CopyCapability GetElravoCopyCapability()
        {
            // The builder is created outside the try block so that Build can still run after a
            // conversion failure.
            CopyCapability.Builder builder = CopyCapability.CreateBuilder();
            // Any exception from a sub-conversion ends the chain at that point. The setters for
            // the later sub-capabilities never run, and the method still returns a built
            // capability instead of throwing.
            try
            {
                // Each argument is converted just before its setter is called, in the order
                // written here. A throw inside GetPaperSizeCapability, for example, means the
                // enlarge/reduce, density, background, layout, orientation and validation setters
                // are skipped.
                builder.SetColorModeCapability(GetColorModeCapability(adkCopyCapability.ColorModeCapability))
                    .SetNumCopiesCapability(GetNumCopiesCapability(adkCopyCapability.NumCopiesCapability))
                    .SetCopyQualityCapability(GetCopyQualityCapability(adkCopyCapability.CopyQualityCapability))
                    .SetPaperTypeCapability(GetPaperTypeCapability(adkCopyCapability.PaperTypeCapability))
                    .SetPaperSizeCapability(GetPaperSizeCapability(adkCopyCapability.PaperSizeCapability))
                    .SetEnlargeReduceCapability(GetEnlargeReduceCapability(adkCopyCapability.EnlargeReduceCapability))
                    .SetDensityCapability(GetDensityCapability(adkCopyCapability.DensityCapability))
                    .SetRemoveBackgroundMonoCapability(GetRemoveBackgroundMonoCapability(adkCopyCapability.RemoveBackgroundMonoCapability))
                    .SetRemoveBackgroundColorCapability(GetRemoveBackgroundColorCapability(adkCopyCapability.RemoveBackgroundColorCapability))
                    .SetLayoutCapability(GetLayoutCapability(adkCopyCapability.LayoutCapability))
                    .SetLayoutOrientationCapability(GetLayoutOrientationCapability(adkCopyCapability.LayoutOrientationCapability))
                    .SetValidationGroup(GetValidationGroup(adkCopyCapability.ValidationGroup));
            }
            catch (Exception ex)
            {
                // The exception and the source capability are passed to the logger. Execution then
                // goes on to Build, so the caller gets no sign of the failure apart from this log
                // entry.
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, $"Exception occurs at GetElravoCopyCapability.", LogOutput.ERROR, null, ex, adkCopyCapability);
            }
            // 戻り値CopyCapabilityにコンバートして返します。
            return builder.Build();
        }

        /// <summary>
        /// ADKコピー機能ColorModeCapabilityをコンバートして、ElravoColorModeCapabilityを取得する
        /// </summary>
        /// <param name="colorModeCapability">ADKコピー機能ColorModeCapability</param>
        /// <returns>ElravoCopyColorModeCapability</returns>
        private CopyColorModeCapability GetColorModeCapability(BrColorModeCapability colorModeCapability)
        {
            // 対応しているカラーモードを取得
            IEnumerable<CopyColorMode> copyColorModeSet = colorModeCapability.Items.Where(e => e != BrColorMode.NOT_SUPPORTED && CopyColorModeElementConverter.IsSupportedParam(e)).Select(e => CopyColorModeElementConverter.Convert(e));
            // デフォルト値
            CopyColorMode copyColorModeDefault;
            // Two checks decide the fallback: the NOT_SUPPORTED marker, or a value the converter
            // cannot map. Either one sends the default to the first convertible item. Example:
            // with Items {X, NOT_SUPPORTED, Y} and default NOT_SUPPORTED, the items become {X',
            // Y'} and the default becomes X'.
            if (colorModeCapability.DefaultValue == BrColorMode.NOT_SUPPORTED
                || !CopyColorModeElementConverter.IsSupportedParam(colorModeCapability.DefaultValue))
            {
                // 未サポートならば対応化カラーモードの先頭を設定
                copyColorModeDefault = copyColorModeSet.FirstOrDefault();
            }
            else
            {
                // A convertible device default is used as it is, even when Items does not contain
                // it, so the default is not always a member of the item list.
                copyColorModeDefault = CopyColorModeElementConverter.Convert(colorModeCapability.DefaultValue);
            }
            // copyColorModeSet is a deferred LINQ query, so each enumeration, by FirstOrDefault
            // above or by the builder here, runs the filter and conversion over Items again. If no
            // item survives the filter, FirstOrDefault has supplied the type's default value.
            return CopyColorModeCapability.CreateBuilder()
                .AddRangeItems(copyColorModeSet)
                .SetDefaultValue(copyColorModeDefault)
                .Build();
        }

        /// <summary>
        /// ADKコピー機能NumCopiesCapabilityをコンバートして、ElravoNumCopiesCapabilityを取得する
        /// </summary>
        /// <param name="numCopiesCapability">ADKコピー機能NumCopiesCapability</param>
        /// <returns>ElravoNumCopiesCapability</returns>
        private CopyNumCopiesCapability GetNumCopiesCapability(BrNumCopiesCapability numCopiesCapability)
        {
            // Number of copies has no enumerated items. The default number is copied unchanged,
            // and the allowed values are carried over as a min/max range with exclusions.
            return CopyNumCopiesCapability.CreateBuilder()
                .SetDefaultValue(numCopiesCapability.DefaultValue)
                .SetItems(GetValueRange(numCopiesCapability.Items))
                .Build();
        }

        /// <summary>
        /// ADKコピー機能CopyQualityCapabilityをコンバートして、ElravoCopyQualityCapabilityを取得する
        /// </summary>
        /// <param name="copyQualityCapability">ADKコピー機能CopyQualityCapability</param>
        /// <returns>ElravoCopyQualityCapability</returns>
        private CopyQualityCapability GetCopyQualityCapability(BrCopyQualityCapability copyQualityCapability)
        {
            // 対応しているコピー品質を取得
            IEnumerable<CopyQuality> copyQualitySet = copyQualityCapability.Items.Where(e => e != BrCopyQuality.NOT_SUPPORTED && CopyQualityElementConverter.IsSupportedParam(e)).Select(e => CopyQualityElementConverter.Convert(e));
            // デフォルト値
            CopyQuality copyQualityDefault;
            // Copy quality uses the same default rule as color mode. An unconvertible or
            // NOT_SUPPORTED default falls back to the first kept quality, or to the type's default
            // when none are kept.
            if (copyQualityCapability.DefaultValue == BrCopyQuality.NOT_SUPPORTED
                || !CopyQualityElementConverter.IsSupportedParam(copyQualityCapability.DefaultValue))
            {
                // 未サポートならば対応化コピー品質の先頭を設定
                copyQualityDefault = copyQualitySet.FirstOrDefault();
            }
            else
            {
                // The converter is called here only after IsSupportedParam has accepted the value,
                // so Convert never sees a value the check rejected.
                copyQualityDefault = CopyQualityElementConverter.Convert(copyQualityCapability.DefaultValue);
            }
            // The item list and the default come from the same filtered query, so the fallback
            // default, when used, is always the first entry of the list that is built.
            return CopyQualityCapability.CreateBuilder()
                .AddRangeItems(copyQualitySet)
                .SetDefaultValue(copyQualityDefault)
                .Build();
        }

        /// <summary>
        /// ADKコピー機能PaperTypeCapabilityをコンバートして、ElravoPaperTypeCapabilityを取得する
        /// </summary>
        /// <param name="paperTypeCapabiliity">ADKコピー機能PaperTypeCapability</param>
        /// <returns>ElravoPaperTypeCapability</returns>
        private CopyPaperTypeCapability GetPaperTypeCapability(BrPaperTypeCapability paperTypeCapabiliity)
        {
            // 対応している用紙タイプを取得
            IEnumerable<CopyPaperType> copyPaperTypeSet = paperTypeCapabiliity.Items.Where(e => e != BrPaperType.NOT_SUPPORTED && CopyPaperTypeElementConverter.IsSupportedParam(e)).Select(e => CopyPaperTypeElementConverter.Convert(e));
            // デフォルト値
            CopyPaperType copyPaperTypeDefault;
            // Paper types follow the same filter-then-default rule. Only the device's reported
            // default takes priority over the first kept item.
            if (paperTypeCapabiliity.DefaultValue == BrPaperType.NOT_SUPPORTED
                || !CopyPaperTypeElementConverter.IsSupportedParam(paperTypeCapabiliity.DefaultValue))
            {
                // 未サポートならば対応化用紙タイプの先頭を設定
                copyPaperTypeDefault = copyPaperTypeSet.FirstOrDefault();
            }
            else
            {
                // This converts the device default paper type. It is reached only when that value
                // is neither NOT_SUPPORTED nor rejected by the converter.
                copyPaperTypeDefault = CopyPaperTypeElementConverter.Convert(paperTypeCapabiliity.DefaultValue);
            }
            // The list keeps the device's order, because Where and Select both preserve the order
            // of the items. That order decides which paper type becomes the fallback default.
            return CopyPaperTypeCapability.CreateBuilder()
                .AddRangeItems(copyPaperTypeSet)
                .SetDefaultValue(copyPaperTypeDefault)
                .Build();
        }

        /// <summary>
        /// ADKコピー機能PaperSizeCapabilityをコンバートして、ElravoPaperSizeCapabilityを取得する
        /// </summary>
        /// <param name="paperSizeCapabiliity">ADKコピー機能PaperSizeCapability</param>
        /// <returns>ElravoPaperSizeCapability</returns>
        private CopyPaperSizeCapability GetPaperSizeCapability(BrPaperSizeCapability paperSizeCapabiliity)
        {
            // 対応している用紙サイズを取得
            IEnumerable<CopyPaperSize> paperSizeSet = paperSizeCapabiliity.Items.Where(e => e != BrPaperSize.NOT_SUPPORTED && CopyPaperSizeElementConverter.IsSupportedParam(e)).Select(e => CopyPaperSizeElementConverter.Convert(e));
            // デフォルト値
            CopyPaperSize copyPaperSizeDefault;
            // For paper sizes the same two-part test decides whether the reported default can be
            // kept or whether the first convertible size replaces it.
            if (paperSizeCapabiliity.DefaultValue == BrPaperSize.NOT_SUPPORTED
                || !CopyPaperSizeElementConverter.IsSupportedParam(paperSizeCapabiliity.DefaultValue))
            {
                // 未サポートならば対応化用紙サイズの先頭を設定
                copyPaperSizeDefault = paperSizeSet.FirstOrDefault();
            }
            else
            {
                // The device default paper size is converted directly, because both guards above
                // have passed.
                copyPaperSizeDefault = CopyPaperSizeElementConverter.Convert(paperSizeCapabiliity.DefaultValue);
            }
            // An empty list is possible when the device reports only unsupported sizes. The
            // builder then gets no items and the type's default value.
            return CopyPaperSizeCapability.CreateBuilder()
                .AddRangeItems(paperSizeSet)
                .SetDefaultValue(copyPaperSizeDefault)
                .Build();
        }

        /// <summary>
        /// ADK値レンジをコンバートして、Rodem値レンジを取得する
        /// </summary>
        /// <param name="adkValueRange">ADK値レンジ</param>
        /// <returns>Rodem値レンジ</returns>
        private CopyValueRange GetValueRange(BrValueRange adkValueRange)
        {
            // Copies the numeric bounds and the list of excluded values as they are, so a range of
            // 1 to 99 with no exclusions stays 1 to 99 on the Elravo side. It is shared by number
            // of copies, ratio, the layout/copies validation and the SCALE validation elements.
            return CopyValueRange.CreateBuilder()
                .SetMax(adkValueRange.Max)
                .SetMin(adkValueRange.Min)
                .AddRangeExcludedValue(adkValueRange.ExcludedValueList)
                .Build();
        }

        /// <summary>
        /// ADK拡大縮小機能EnlargeReduceCapabilityをコンバートして、Rodem拡大縮小機能EnlargeReduceCapabilityを取得する
        /// </summary>
        /// <param name="enlargeReduceCapabiliity">ADK拡大縮小機能EnlargeReduceCapability</param>
        /// <returns>Rodem拡大縮小機能EnlargeReduceCapability</returns>
        private CopyEnlargeReduceCapability GetEnlargeReduceCapability(BrEnlargeReduceCapability enlargeReduceCapabiliity)
        {
            // デフォルト値
            var copyEnlargeReduceDefaultBuilder = CopyEnlargeReduce.CreateBuilder()
                    .SetEnlargeReduceType(CopyEnlargeReduceTypeElementConverter.Convert(enlargeReduceCapabiliity.DefaultValue.EnlargeReduceType))
                    .SetRatio(enlargeReduceCapabiliity.DefaultValue.Ratio)
                    .SetFitToPage(enlargeReduceCapabiliity.DefaultValue.FitToPage);
            // The paper size scale is set only when the converter accepts it.
            if (enlargeReduceCapabiliity.DefaultValue.PaperSizeScale != BrPaperSizeScale.NOT_SUPPORTED
                && CopyPaperSizeScaleElementConverter.IsSupportedParam(enlargeReduceCapabiliity.DefaultValue.PaperSizeScale))
            {
                // Without this guard the Elravo default keeps no paper size scale at all, instead
                // of getting a converted value for NOT_SUPPORTED or for a value the converter
                // cannot map.
                copyEnlargeReduceDefaultBuilder.SetPaperSizeScale(CopyPaperSizeScaleElementConverter.Convert(enlargeReduceCapabiliity.DefaultValue.PaperSizeScale));
            }
            // The type, ratio and fit-to-page values of the device default are copied without
            // filtering. Only the paper size scale is checked before it is set.
            CopyEnlargeReduce copyEnlargeReduceDefault = copyEnlargeReduceDefaultBuilder.Build();
            // RatioCapability
#pragma warning disable S1125
            CopyRatioCapability copyRatioCapability;
            // Items holds sub-capabilities of different types. Each of the three blocks picks the
            // first one of its own type and falls back to an empty capability if that fails.
            try
            {
                // The cast cannot fail, because only elements that pass the is check are left.
                // When no ratio capability is present, FirstOrDefault yields null and the next
                // statement throws.
                BrRatioCapability adkRatioCapability = (BrRatioCapability)enlargeReduceCapabiliity.Items.Where(e => e is BrRatioCapability).FirstOrDefault();
                // Reading DefaultValue from a null result throws here, and the catch below turns a
                // missing ratio capability into an empty one instead of failing the whole
                // enlarge/reduce conversion.
                copyRatioCapability = CopyRatioCapability.CreateBuilder()
                        .SetDefaultValue(adkRatioCapability.DefaultValue)
                        .SetItems(GetValueRange(adkRatioCapability.Items))
                        .Build();
            }
            catch
            {
                // The bare catch also takes any exception from GetValueRange or the builder. Every
                // failure in this block therefore ends up as the same empty ratio capability.
                copyRatioCapability = CopyRatioCapability.CreateBuilder()
                        .Build();
            }
            // FitToPageCapability
            CopyFitToPageCapability copyFitToPageCapability;
            // Fit-to-page is looked up in the same mixed Items list, independently of whether the
            // ratio lookup succeeded.
            try
            {
                // As with the ratio capability, a missing fit-to-page entry gives null here, and
                // the null dereference below sends control to the catch.
                BrFitToPageCapability adkfitToPageCapability = (BrFitToPageCapability)enlargeReduceCapabiliity.Items.Where(e => e is BrFitToPageCapability).FirstOrDefault();
                // Fit-to-page items are copied without any support filtering, unlike the
                // enumerated settings elsewhere in this class.
                copyFitToPageCapability = CopyFitToPageCapability.CreateBuilder()
                        .SetDefaultValue(adkfitToPageCapability.DefaultValue)
                        .AddRangeItems(adkfitToPageCapability.Items)
                        .Build();
            }
            catch
            {
                // The fallback is an empty fit-to-page capability, so a device that lacks this
                // entry still produces a complete enlarge/reduce capability.
                copyFitToPageCapability = CopyFitToPageCapability.CreateBuilder()
                        .Build();
            }
            // PaperSizeScaleCapability
            CopyPaperSizeScaleCapability copyPaperSizeScaleCapability;
            // This block keeps the standard filter-then-default rule for paper size scales, inside
            // its own try so that a missing entry does not affect the other two capabilities.
            try
            {
                // A null result here, when Items has no paper size scale capability, throws when
                // the next statement reads its Items, and the catch handles it.
                BrPaperSizeScaleCapability adkPaperSizeScaleCapability = (BrPaperSizeScaleCapability)enlargeReduceCapabiliity.Items.Where(e => e is BrPaperSizeScaleCapability).FirstOrDefault();
                // 未サポートなPaperSizeScaleは除く
                IEnumerable<CopyPaperSizeScale> paperSizeScaleSet = adkPaperSizeScaleCapability.Items.Where(e => e != BrPaperSizeScale.NOT_SUPPORTED && CopyPaperSizeScaleElementConverter.IsSupportedParam(e)).Select(e => CopyPaperSizeScaleElementConverter.Convert(e));
                // デフォルト値
                CopyPaperSizeScale copyPaperSizeScaleDefault;
                // The same default rule as the top-level enumerated capabilities: NOT_SUPPORTED or
                // an unconvertible default is replaced by the first kept scale.
                if (adkPaperSizeScaleCapability.DefaultValue == BrPaperSizeScale.NOT_SUPPORTED
                    || !CopyPaperSizeScaleElementConverter.IsSupportedParam(adkPaperSizeScaleCapability.DefaultValue))
                {
                    // 未サポートならば対応化PaperSizeScaleの先頭を設定
                    copyPaperSizeScaleDefault = paperSizeScaleSet.FirstOrDefault();
                }
                else
                {
                    // This runs only after both checks have passed, so Convert gets a value the
                    // converter accepts.
                    copyPaperSizeScaleDefault = CopyPaperSizeScaleElementConverter.Convert(adkPaperSizeScaleCapability.DefaultValue);
                }
                // The deferred query is enumerated inside the try block, so an exception thrown
                // while converting items is also caught below.
                copyPaperSizeScaleCapability = CopyPaperSizeScaleCapability.CreateBuilder()
                        .AddRangeItems(paperSizeScaleSet)
                        .SetDefaultValue(copyPaperSizeScaleDefault)
                        .Build();
            }
            catch
            {
                // Any failure leaves an empty paper size scale capability, in the same way as the
                // ratio and fit-to-page fallbacks.
                copyPaperSizeScaleCapability = CopyPaperSizeScaleCapability.CreateBuilder()
                        .Build();
            }
#pragma warning restore S1125
            // The default value is built before the three lookups, outside any try. A failure
            // there reaches the caller's catch in GetElravoCopyCapability, whereas a failure in
            // the three lookups has already been absorbed.
            return CopyEnlargeReduceCapability.CreateBuilder()
                .SetDefaultValue(copyEnlargeReduceDefault)
                .SetRatioCapability(copyRatioCapability)
                .SetFitToPageCapability(copyFitToPageCapability)
                .SetPaperSizeScaleCapability(copyPaperSizeScaleCapability)
                .Build();
        }

        /// <summary>
        /// ADK画質調整機能DensityCapabilityをコンバートして、Rodem画質調整機能DensityCapabilityを取得する
        /// </summary>
        /// <param name="densityCapabiliity">ADK画質調整機能DensityCapability</param>
        /// <returns>Rodem画質調整機能DensityCapability</returns>
        private CopyDensityCapability GetDensityCapability(BrDensityCapability densityCapabiliity)
        {
            // 対応しているSelection5を取得
            IEnumerable<CopySelection5> densityCapability = densityCapabiliity.Items.Where(e => e != BrSelection5.NOT_SUPPORTED && CopySelection5ElementConverter.IsSupportedParam(e)).Select(e => CopySelection5ElementConverter.Convert(e));
            // デフォルト値
            CopySelection5 densityCapabilityDefault;
            // Density levels use the Selection5 converter with the same rule: a NOT_SUPPORTED or
            // unconvertible default falls back to the first kept level.
            if (densityCapabiliity.DefaultValue == BrSelection5.NOT_SUPPORTED
                || !CopySelection5ElementConverter.IsSupportedParam(densityCapabiliity.DefaultValue))
            {
                // 未サポートならば対応化Selection5の先頭を設定
                densityCapabilityDefault = densityCapability.FirstOrDefault();
            }
            else
            {
                // The device's density default is converted only after the support checks above
                // have accepted it.
                densityCapabilityDefault = CopySelection5ElementConverter.Convert(densityCapabiliity.DefaultValue);
            }
            // Rodem画質調整機能DensityCapability
            return CopyDensityCapability.CreateBuilder()
                .AddRangeItems(densityCapability)
                .SetDefaultValue(densityCapabilityDefault)
                .Build();
        }

        /// <summary>
        /// ADK背景除去調整機能RemoveBackgroundMonoCapabilityをコンバートして、Rodem背景除去調整機能RemoveBackgroundMonoCapabilityを取得する
        /// </summary>
        /// <param name="removeBackgroundMonoCapabiliity">ADK背景除去調整機能RemoveBackgroundMonoCapability</param>
        /// <returns>Rodem背景除去調整機能RemoveBackgroundMonoCapability</returns>
        private CopyRemoveBackgroundMonoCapability GetRemoveBackgroundMonoCapability(BrRemoveBackgroundMonoCapability removeBackgroundMonoCapabiliity)
        {
            // 対応しているRemoveBackgroundMonoを取得
            IEnumerable<CopyRemoveBackgroundMono> removeBackgroundMonoCapability = removeBackgroundMonoCapabiliity.Items.Where(e => e != BrRemoveBackgroundMono.NOT_SUPPORTED && CopyRemoveBackgroundMonoElementConverter.IsSupportedParam(e)).Select(e => CopyRemoveBackgroundMonoElementConverter.Convert(e));
            // デフォルト値
            CopyRemoveBackgroundMono removeBackgroundMonoDefault;
            // The mono background-removal setting applies the same two-part test to its default
            // before it falls back to the first kept item.
            if (removeBackgroundMonoCapabiliity.DefaultValue == BrRemoveBackgroundMono.NOT_SUPPORTED
                || !CopyRemoveBackgroundMonoElementConverter.IsSupportedParam(removeBackgroundMonoCapabiliity.DefaultValue))
            {
                // 未サポートならば対応化RemoveBackgroundMonoの先頭を設定
                removeBackgroundMonoDefault = removeBackgroundMonoCapability.FirstOrDefault();
            }
            else
            {
                // A supported mono default is converted directly and may be a value that is
                // missing from the filtered list.
                removeBackgroundMonoDefault = CopyRemoveBackgroundMonoElementConverter.Convert(removeBackgroundMonoCapabiliity.DefaultValue);
            }
            // Rodem背景除去調整機能RemoveBackgroundMonoCapability
            return CopyRemoveBackgroundMonoCapability.CreateBuilder()
                .AddRangeItems(removeBackgroundMonoCapability)
                .SetDefaultValue(removeBackgroundMonoDefault)
                .Build();
        }

        /// <summary>
        /// ADK背景除去調整機能RemoveBackgroundColorCapabilityをコンバートして、Rodem背景除去調整機能RemoveBackgroundColorCapabilityを取得する
        /// </summary>
        /// <param name="removeBackgroundColorCapabiliity">ADK背景除去調整機能RemoveBackgroundColorCapability</param>
        /// <returns>Rodem背景除去調整機能RemoveBackgroundColorCapability</returns>
        private CopyRemoveBackgroundColorCapability GetRemoveBackgroundColorCapability(BrRemoveBackgroundColorCapability removeBackgroundColorCapabiliity)
        {
            // 対応しているRemoveBackgroundColorを取得
            IEnumerable<CopyRemoveBackgroundColor> removeBackgroundColorCapability = removeBackgroundColorCapabiliity.Items.Where(e => e != BrRemoveBackgroundColor.NOT_SUPPORTED && CopyRemoveBackgroundColorElementConverter.IsSupportedParam(e)).Select(e => CopyRemoveBackgroundColorElementConverter.Convert(e));
            // デフォルト値
            CopyRemoveBackgroundColor removeBackgroundColorDefault;
            // The color background-removal setting follows the same rule as the mono one, but with
            // its own element converter.
            if (removeBackgroundColorCapabiliity.DefaultValue == BrRemoveBackgroundColor.NOT_SUPPORTED
                || !CopyRemoveBackgroundColorElementConverter.IsSupportedParam(removeBackgroundColorCapabiliity.DefaultValue))
            {
                // 未サポートならば対応化RemoveBackgroundColorの先頭を設定
                removeBackgroundColorDefault = removeBackgroundColorCapability.FirstOrDefault();
            }
            else
            {
                // This converts the device default once the NOT_SUPPORTED and IsSupportedParam
                // checks have both passed.
                removeBackgroundColorDefault = CopyRemoveBackgroundColorElementConverter.Convert(removeBackgroundColorCapabiliity.DefaultValue);
            }

            // Writes the converted item query and the chosen default to the log on every
            // conversion, before the capability is built. Passing the query object leaves any
            // enumeration of it to the logger.
            LogOutput.LogWriteAsync(LogOutput.Event.Debug, "CopyRemoveBackgroundColorCapability", LogOutput.ERROR, null, removeBackgroundColorCapability, removeBackgroundColorDefault);

            // Rodem背景除去調整機能RemoveBackgroundColorCapability
            return CopyRemoveBackgroundColorCapability.CreateBuilder()
                .AddRangeItems(removeBackgroundColorCapability)
                .SetDefaultValue(removeBackgroundColorDefault)
                .Build();
        }

        /// <summary>
        /// ADKレイアウト機能LayoutCapabilityをコンバートして、RodemレイアウトCapabilityを取得する
        /// </summary>
        /// <param name="layoutCapabiliity">ADKレイアウト機能LayoutCapability</param>
        /// <returns>RodemレイアウトCapability</returns>
        private CopyLayoutCapability GetLayoutCapability(BrLayoutCapability layoutCapabiliity)
        {
            // 対応しているレイアウトを取得
            IEnumerable<CopyLayout> copyLayoutType = layoutCapabiliity.Items.Where(e => e != BrLayout.NOT_SUPPORTED && CopyLayoutElementConverter.IsSupportedParam(e)).Select(e => CopyLayoutElementConverter.Convert(e));
            // デフォルト値
            CopyLayout copyLayoutDefault;
            // Layouts use the same fallback. The same layout filter appears again for each pair in
            // GetValidationGroup.
            if (layoutCapabiliity.DefaultValue == BrLayout.NOT_SUPPORTED
                || !CopyLayoutElementConverter.IsSupportedParam(layoutCapabiliity.DefaultValue))
            {
                // 未サポートならば対応化レイアウトの先頭を設定
                copyLayoutDefault = copyLayoutType.FirstOrDefault();
            }
            else
            {
                // A supported default layout is converted as it stands, without any check against
                // the kept items.
                copyLayoutDefault = CopyLayoutElementConverter.Convert(layoutCapabiliity.DefaultValue);
            }
            // The kept layouts stay in device order. The first of them becomes the default
            // whenever the device default was rejected.
            return CopyLayoutCapability.CreateBuilder()
                .AddRangeItems(copyLayoutType)
                .SetDefaultValue(copyLayoutDefault)
                .Build();
        }

        /// <summary>
        /// ADKレイアウト機能LayoutOrientationCapabilityをコンバートして、RodemレイアウトOrientationCapabilityを取得する
        /// </summary>
        /// <param name="layoutOrientationCapabiliity">ADKレイアウトOrientation機能LayoutOrientationCapability</param>
        /// <returns>RodemレイアウトOrientationCapability</returns>
        private CopyLayoutOrientationCapability GetLayoutOrientationCapability(BrLayoutOrientationCapability layoutOrientationCapabiliity)
        {
            // 対応しているレイアウトOrientationを取得
            IEnumerable<CopyLayoutOrientation> copyLayoutOrientation = layoutOrientationCapabiliity.Items.Where(e => e != BrLayoutOrientation.NOT_SUPPORTED && CopyLayoutOrientationElementConverter.IsSupportedParam(e)).Select(e => CopyLayoutOrientationElementConverter.Convert(e));
            // デフォルト値
            CopyLayoutOrientation copyLayoutOrientationDefault;
            // Layout orientation follows the same rule: NOT_SUPPORTED or an unconvertible default
            // gives way to the first kept orientation.
            if (layoutOrientationCapabiliity.DefaultValue == BrLayoutOrientation.NOT_SUPPORTED
                || !CopyLayoutOrientationElementConverter.IsSupportedParam(layoutOrientationCapabiliity.DefaultValue))
            {
                // 未サポートならば対応化レイアウトOrientationの先頭を設定
                copyLayoutOrientationDefault = copyLayoutOrientation.FirstOrDefault();
            }
            else
            {
                // Convert is reached only for a default orientation that passed both checks.
                copyLayoutOrientationDefault = CopyLayoutOrientationElementConverter.Convert(layoutOrientationCapabiliity.DefaultValue);
            }
            // The same deferred query feeds both the list and the fallback default, so the two
            // stay consistent.
            return CopyLayoutOrientationCapability.CreateBuilder()
                .AddRangeItems(copyLayoutOrientation)
                .SetDefaultValue(copyLayoutOrientationDefault)
                .Build();
        }

        /// <summary>
        /// ADKバリデーションをコンバートして、Rodemバリデーションを取得する
        /// </summary>
        /// <param name="validationGroup">ADKバリデーション</param>
        /// <returns>Rodemバリデーション</returns>
        private CopyValidationGroup GetValidationGroup(BrValidationGroup validationGroup)
        {
            // Layout combined with enlarge/reduce: the IsValid flag is copied, layouts are
            // filtered as in GetLayoutCapability, and enlarge/reduce elements are first kept or
            // dropped by IsSupported and only then converted. Because of that order,
            // GetEnlargeReduceValidationElement never converts an unsupported paper size scale.
            CopyLayoutAndEnlargeReduceValidation copyLayoutEnlargeReduceValidation = CopyLayoutAndEnlargeReduceValidation.CreateBuilder()
                .SetIsValid(validationGroup.LayoutAndEnlargeReduceValidation.IsValid)
                .AddRangeItemsLayout(validationGroup.LayoutAndEnlargeReduceValidation.Items1.Where(e => e != BrLayout.NOT_SUPPORTED && CopyLayoutElementConverter.IsSupportedParam(e)).Select(e => CopyLayoutElementConverter.Convert(e)))
                .AddRangeItemsEnlargeReduce(validationGroup.LayoutAndEnlargeReduceValidation.Items2.Where(e => IsSupported(e)).Select(e => GetEnlargeReduceValidationElement(e)))
                .Build();

            // Layout combined with orientation: both lists drop NOT_SUPPORTED and any value their
            // converter rejects before they are converted.
            CopyLayoutAndLayoutOrientationValidation copyLayoutLayoutOrientationValidation = CopyLayoutAndLayoutOrientationValidation.CreateBuilder()
                .SetIsValid(validationGroup.LayoutAndLayoutOrientationValidation.IsValid)
                .AddRangeItemsLayout(validationGroup.LayoutAndLayoutOrientationValidation.Items1.Where(e => e != BrLayout.NOT_SUPPORTED && CopyLayoutElementConverter.IsSupportedParam(e)).Select(e => CopyLayoutElementConverter.Convert(e)))
                .AddRangeItemsLayoutOrientation(validationGroup.LayoutAndLayoutOrientationValidation.Items2.Where(e => e != BrLayoutOrientation.NOT_SUPPORTED && CopyLayoutOrientationElementConverter.IsSupportedParam(e)).Select(e => CopyLayoutOrientationElementConverter.Convert(e)))
                .Build();

            // Layout combined with number of copies: the layouts are filtered, while the copies
            // side is a numeric range copied through GetValueRange with no filtering.
            CopyLayoutAndNumCopiesValidation copyLayoutNumCopiesValidation = CopyLayoutAndNumCopiesValidation.CreateBuilder()
                .SetIsValid(validationGroup.LayoutAndNumCopiesValidation.IsValid)
                .AddRangeItemsLayout(validationGroup.LayoutAndNumCopiesValidation.Items1.Where(e => e != BrLayout.NOT_SUPPORTED && CopyLayoutElementConverter.IsSupportedParam(e)).Select(e => CopyLayoutElementConverter.Convert(e)))
                .SetItemsNumCopies(GetValueRange(validationGroup.LayoutAndNumCopiesValidation.Items2))
                .Build();

            // Layout combined with paper size: layouts and paper sizes are each filtered and
            // converted, so only values that the converters accept appear in the pair.
            CopyLayoutAndPaperSizeValidation copyLayoutPaperSizeValidation = CopyLayoutAndPaperSizeValidation.CreateBuilder()
                .SetIsValid(validationGroup.LayoutAndPaperSizeValidation.IsValid)
                .AddRangeItemsLayout(validationGroup.LayoutAndPaperSizeValidation.Items1.Where(e => e != BrLayout.NOT_SUPPORTED && CopyLayoutElementConverter.IsSupportedParam(e)).Select(e => CopyLayoutElementConverter.Convert(e)))
                .AddRangeItemsPaperSize(validationGroup.LayoutAndPaperSizeValidation.Items2.Where(e => e != BrPaperSize.NOT_SUPPORTED && CopyPaperSizeElementConverter.IsSupportedParam(e)).Select(e => CopyPaperSizeElementConverter.Convert(e)))
                .Build();

            // All four pair validations are built before this point. A throw in any of them leaves
            // the whole validation group unset, because the exception goes to the caller's catch.
            return CopyValidationGroup.CreateBuilder()
                .SetLayoutAndEnlargeReduceValidation(copyLayoutEnlargeReduceValidation)
                .SetLayoutAndLayoutOrientationValidation(copyLayoutLayoutOrientationValidation)
                .SetLayoutAndNumCopiesValidation(copyLayoutNumCopiesValidation)
                .SetLayoutAndPaperSizeValidation(copyLayoutPaperSizeValidation)
                .Build();
        }


        /// <summary>
        /// サポートしている用紙サイズ拡大縮小かどうかを判定
        /// </summary>
        /// <param name="element">ADK拡大縮小エレメント</param>
        /// <returns>true：サポートしている用紙サイズ拡大縮小　false：未サポート用紙サイズ拡大縮小</returns>
        private bool IsSupported(BrEnlargeReduceValidationElement element)
        {
            // Decides whether an enlarge/reduce validation element is kept. Only the elements that
            // depend on a paper size scale are checked against the scale converter.
            switch (element.EnlargeReduceType)
            {
                // SCALE elements carry a ratio range, not a paper size scale, so no scale check
                // applies.
                case BrEnlargeReduceType.SCALE:
                // ONE_COPIES_PER_PAGE elements carry a fit-to-page value, so they also skip the
                // scale check.
                case BrEnlargeReduceType.ONE_COPIES_PER_PAGE:
                    // Both of these types are always kept, whatever their paper size scale field
                    // holds.
                    return true;
                // AUTO elements, and any other type that falls into default, depend on their paper
                // size scale.
                case BrEnlargeReduceType.AUTO:
                // Any type without its own case is treated like AUTO, so the switch has no path
                // that skips a decision.
                default:
                    // Example: an AUTO element with scale NOT_SUPPORTED returns false and is
                    // dropped, while one with a scale the converter accepts is kept and converted.
                    return element.PaperSizeScale != BrPaperSizeScale.NOT_SUPPORTED
                        && CopyPaperSizeScaleElementConverter.IsSupportedParam(element.PaperSizeScale);
            }
        }

        /// <summary>
        /// ADK拡大縮小エレメントをコンバートして、Rodem拡大縮小エレメントを取得する
        /// </summary>
        /// <param name="element">ADK拡大縮小エレメント</param>
        /// <returns>Rodem拡大縮小エレメント</returns>
        private CopyEnlargeReduceValidationElement GetEnlargeReduceValidationElement(BrEnlargeReduceValidationElement element)
        {
            // The branches match those in IsSupported. Each type copies only the field that
            // applies to it, and the other fields are left unset on the built element.
            switch (element.EnlargeReduceType)
            {
                // SCALE
                case BrEnlargeReduceType.SCALE:
                    // A SCALE element keeps its type and its ratio range, which is converted
                    // through GetValueRange.
                    return CopyEnlargeReduceValidationElement.CreateBuilder()
                        .SetEnlargeReduceType(CopyEnlargeReduceTypeElementConverter.Convert(element.EnlargeReduceType))
                        .SetRatio(GetValueRange(element.Ratio))
                        .Build();
                // ONE_COPIES_PER_PAGE
                case BrEnlargeReduceType.ONE_COPIES_PER_PAGE:
                    // A ONE_COPIES_PER_PAGE element keeps its type and copies the fit-to-page
                    // value unchanged.
                    return CopyEnlargeReduceValidationElement.CreateBuilder()
                        .SetEnlargeReduceType(CopyEnlargeReduceTypeElementConverter.Convert(element.EnlargeReduceType))
                        .SetFitToPage(element.FitToPage)
                        .Build();
                // AUTO
                case BrEnlargeReduceType.AUTO:
                // NOT_SUPPORTED
                default:
                    // AUTO and all other types keep a converted paper size scale. This is called
                    // only after IsSupported has accepted the element, so the converter gets a
                    // value it supports.
                    return CopyEnlargeReduceValidationElement.CreateBuilder()
                        .SetEnlargeReduceType(CopyEnlargeReduceTypeElementConverter.Convert(element.EnlargeReduceType))
                        .SetPaperSizeScale(CopyPaperSizeScaleElementConverter.Convert(element.PaperSizeScale))
                        .Build();
            }
        }
    }
}
