/*
 * Turns a Norvirex AppDevKit scan capabilities object into the protocol-buffer ScanCapability
 * message. The constructor stores the source object. GetElravoScanCapability then fills one fresh
 * builder field by field, passing each part through a private helper and the element converter
 * classes. Most list helpers are lazy iterators that yield nothing for a null list. The
 * advanced-function, image-quality, push-scan and power-source helpers turn a converter exception
 * into None. The constraint-table and duplex helpers let such exceptions escape. ParameterRangeExt
 * provides the Convert extensions for ranges and tone modes.
 */
namespace Elravo.ADK.Connector
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using BAScan = Norvirex.AppDevKit.Scan;
    using BACommon = Norvirex.AppDevKit.Common;

    using ProtoBuf = Elravo.Common.Descriptor;
    using ProtoElement = Elravo.Common.Descriptor.Element;
    using ProtoFunc = Elravo.Common.Descriptor.BaseFunc;

    /// <summary>
    /// ADK のスキャンケーパビリティのオブジェクトを、ElravoProtocolBuffers のスキャンケーパビリティのオブジェクトに変換します。
    /// </summary>
    public class ADKScanCapabilitiesToElravoScanCapability
    {
        #region Private Fields

        /// <summary>
        /// ADKのスキャンケーパビリティのオブジェクトです。
        /// </summary>
        private BAScan.ScanCapabilities adkScanCapabilities;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// ADK のスキャンケーパビリティのオブジェクトからコンバーターのインスタンスを作成します。
        /// </summary>
        /// <param name="adkScanCapabilities">
        /// ADK のスキャンケーパビリティのオブジェクト
        /// </param>
        public ADKScanCapabilitiesToElravoScanCapability(BAScan.ScanCapabilities adkScanCapabilities)
        {
            // A null capabilities object is rejected here, so later methods can read the field
            // without checking it. Nothing is read yet: every value is read only when
            // GetElravoScanCapability runs.
            if (null != adkScanCapabilities)
            {
                this.adkScanCapabilities = adkScanCapabilities;
            }
            else
            {
                throw new Common.Error.ElravoCoreException(
                    "ADKScanCapabilitiesToElravoScanCapability is called with null",
                    Common.Error.ElravoCoreErrorCode.RODEML_INVALID_REQ);
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// スキャンケーパビリティを返します。
        /// </summary>
        /// <returns>
        /// スキャンケーパビリティ
        /// </returns>
        public ProtoFunc.ScanCapability GetElravoScanCapability()
        {
            // A new builder is made on each call, so calling this method twice gives two
            // independent messages, each built from the capabilities object's values at that
            // moment. Fields are filled in the order below. If any step throws, the builder is
            // abandoned and no partial message is returned. Examples are the missing optical
            // resolution, a null paper setting position, or a converter rejecting a key in the
            // constraint tables.
            var capabilityBuilder = new ProtoFunc.ScanCapability.Builder();

            // AvailableDocumentSizesFB
            foreach (var availableDocument in
                this.GetAvailableDocument(BAScan.ScanPaperSource.Flatbed))
            {
                // Each of the five paper sources has its own repeated field. A size listed under
                // several sources is added to each of their fields, and a source with no entry in
                // DocumentSizes adds nothing.
                capabilityBuilder.AddAvailableDocumentSizesFB(availableDocument);
            }

            // AvailableDocumentSizesADF
            foreach (var availableDocument in
                this.GetAvailableDocument(BAScan.ScanPaperSource.Adf))
            {
                capabilityBuilder.AddAvailableDocumentSizesADF(availableDocument);
            }

            // AvailableDocumentSizesAuto
            foreach (var availableDocument in
                this.GetAvailableDocument(BAScan.ScanPaperSource.Auto))
            {
                capabilityBuilder.AddAvailableDocumentSizesAuto(availableDocument);
            }

            // AvailableDocumentSizesUnknown
            foreach (var availableDocument in 
                this.GetAvailableDocument(BAScan.ScanPaperSource.Unknown))
            {
                // Unknown is handled as an ordinary key: sizes are added only when DocumentSizes
                // holds an entry for it.
                capabilityBuilder.AddAvailableDocumentSizesUnknown(availableDocument);
            }

            // AvailableDocumentSizesADFDuplex
            foreach (var availableDocument in
                this.GetAvailableDocument(BAScan.ScanPaperSource.ADFDuplex))
            {
                // ADFDuplex is looked up as a key of its own, apart from Adf, so duplex sizes come
                // only from that entry and are not copied from the Adf list.
                capabilityBuilder.AddAvailableDocumentSizesADFDuplex(availableDocument);
            }

            // MaxCustomDocumentSize
            if (null != this.adkScanCapabilities.MaxCustomDocumentSize)
            {
                // The size is set only when it is present, so the field stays unset rather than
                // holding an empty size. GetMaxCustomDocumentSize repeats the same check, so its
                // null return is never reached from here.
                capabilityBuilder.SetMaxCustomDocumentSize(this.GetMaxCustomDocumentSize());
            }

            // OpticalResolution
            capabilityBuilder.SetOpticalResolution(this.GetOpticalResolution());

            // Resolutions
            foreach (var resolution in this.GetResolutions())
            {
                // Resolutions keep their source order and carry only X and Y dpi; a null list adds
                // no entries.
                capabilityBuilder.AddResolutions(resolution);
            }

            // ScanColorTypes
            foreach (var scanColorType in this.GetScanColorTypes())
            {
                // Each color goes through ScanColorTypeElementConverter with no catch, so a value
                // that converter rejects stops the whole conversion here.
                capabilityBuilder.AddScanColorTypes(scanColorType);
            }

            // DuplexSupport
            capabilityBuilder.SetDuplexSupport(this.GetDuplexSupport());

            // ScanPagesSpecifySupport
            capabilityBuilder.SetScanPagesSpecifySupport(this.GetScanPagesSpecifySupport());

            // DataTransferModes
            foreach (var dataTransferMode in this.GetDataTransferModes())
            {
                // Transfer modes are converted one by one with no filtering; a null list leaves
                // the repeated field empty.
                capabilityBuilder.AddDataTransferModes(dataTransferMode);
            }

            // AvailableCheckDocumentPaperSources
            foreach (var availableCheckDocumentPaperSource in
                this.GetAvailablePaperSources(this.adkScanCapabilities.AvailableCheckDocumentPaperSources))
            {
                // The check-document sources share GetAvailablePaperSources with the edge-cut
                // sources further down. A null list gives an empty repeated field, not an error.
                capabilityBuilder.AddAvailableCheckDocumentPaperSources(availableCheckDocumentPaperSource);
            }

            // SaveFileTypes
            foreach (var saveFileType in this.GetSaveFileTypes())
            {
                // Save file types are mapped by FileTypeElementConverter in source order, again
                // with no catch around the conversion.
                capabilityBuilder.AddSaveFileTypes(saveFileType);
            }

            // AdvancedFunctions
            foreach (var scanAdvancedFunction in this.GetAdvancedFunctions())
            {
                // None は除く。
                if (scanAdvancedFunction != ProtoElement.ScanAdvancedFunction.None)
                {
                    // Worked example: the source [UseImageSend, X] comes back from
                    // GetAdvancedFunctions as [UseImageSend, None] when the converter rejects X.
                    // None is skipped, and UseImageSend is added followed at once by
                    // UseImageSendScanToNas, giving two entries in the message.
                    capabilityBuilder.AddAdvancedFunctions(scanAdvancedFunction);

                    // Image Sendの場合はscan to Nasも返す。
                    if (scanAdvancedFunction == ProtoElement.ScanAdvancedFunction.UseImageSend)
                    {
                        // The extra value goes in right after UseImageSend without a check for
                        // duplicates. If another source entry also converts to
                        // UseImageSendScanToNas, the field holds it twice.
                        capabilityBuilder.AddAdvancedFunctions(
                            ProtoElement.ScanAdvancedFunction.UseImageSendScanToNas);
                    }
                }
            }

            // ImageQualityFunctions
            foreach (var scanImageQualityFunction in this.GetImageQualityFunctions())
            {
                // None は除く。
                if (scanImageQualityFunction != ProtoElement.ScanImageQualityFunction.None)
                {
                    // This loop and the advanced-function loop read the same AdvancedFunctions
                    // list. Each entry is tried against a different converter and becomes None
                    // wherever that converter throws. This None filter is what decides which of
                    // the two fields an entry lands in.
                    capabilityBuilder.AddImageQualityFunctions(scanImageQualityFunction);
                }
            }

            // SupportPushScan
            capabilityBuilder.AddRangeSupportPushScans(GetScanSupportPushScan());

            // PowerSources
            capabilityBuilder.AddRangePowerSources(GetScaPowerSource());

            // UnavailableResolutionsForEachFunction
            capabilityBuilder.AddRangeUnavailableResolutionsForEachFunction(
                this.GetScanUnavailableResolutionForAdvancedFunction());

            // UnavailableResolutionsForEachDocumentSize
            capabilityBuilder.AddRangeUnavailableResolutionsForEachDocumentSize(
                this.GetScanUnavailableResolutionForDocumentSize());

            // UnavailableDocumentSizesForEachFunction
            capabilityBuilder.AddRangeUnavailableDocumentSizesForEachFunction(
                this.GetScanUnavailableDocumentSizeForAdvancedFunction());

            // UnavailableFunctionsForEachFunction
            capabilityBuilder.AddRangeUnavailableFunctionsForEachFunction(
                this.GetScanUnavailableFunctionsForAdvancedFunction());

            // DocumentSizesNotSupportedDuplex
            capabilityBuilder.AddRangeDocumentSizesNotSupportedDuplex(
                this.GetDocumentSizesNotSupportedDuplex());

            // FunctionsNotSupportedDuplex
            capabilityBuilder.AddRangeFunctionsNotSupportedDuplex(
                this.GetFunctionsNotSupportedDuplex());

            // SerializableData
            var serializableObject = this.adkScanCapabilities.GetSerializableObject();
            // GetSerializableObject may return null, and then SerializableData stays unset.
            // Otherwise the object writes itself into an in-memory stream, and the bytes are
            // stored as Base64 text because the message field holds a string.
            if (null != serializableObject)
            {
                // The using block disposes the stream once ToArray has copied its contents out.
                using (var stream = new MemoryStream())
                {
                    serializableObject.SerializeTo(stream);
                    // ToArray returns every written byte whatever the stream's current position
                    // is, so no rewind is needed after SerializeTo.
                    byte[] data = stream.ToArray();

                    // Every 3 bytes become 4 Base64 characters, padded with '=' at the end. For
                    // example, 10 bytes become 16 characters.
                    capabilityBuilder.SetSerializableData(Convert.ToBase64String(data));
                }
            }

            // PaperSettingPosition
            capabilityBuilder.SetPaperSettingPosition(
                GetScanPaperSettingPosition(this.adkScanCapabilities.PaperSettingPosition));

            // One ColorToneDefault is added per entry of ColorToneContainer, in the container's
            // enumeration order. The key's Convert maps the tone mode. When that key is a
            // ScanColorToneMode, ParameterRangeExt maps it, and any mode outside its two-entry
            // table becomes SCTCDefault. Brightness, contrast, highlight, shadow and gamma each go
            // through their own Convert.
            foreach (var colorToneDefaultPair in this.adkScanCapabilities.ColorToneContainer)
            {
                ProtoFunc.ScanCapability.Types.ColorToneDefault.Builder colorToneDefaultBuilder =
                    new ProtoFunc.ScanCapability.Types.ColorToneDefault.Builder
                    {
                        ColorToneMode = colorToneDefaultPair.Key.Convert(),
                        Brightness = colorToneDefaultPair.Value.Brightness.Convert(),
                        Contrast = colorToneDefaultPair.Value.Contrast.Convert(),
                        Highlight = colorToneDefaultPair.Value.Highlight.Convert(),
                        Shadow = colorToneDefaultPair.Value.Shadow.Convert(),
                        Gamma = colorToneDefaultPair.Value.Gamma.Convert()
                    };
                // Build produces the message that is added here. A new builder is made on the next
                // pass, so no two entries share a builder.
                capabilityBuilder.AddColorToneDefault(colorToneDefaultBuilder.Build());
            }

            // TrueGrayColorToneContainer has the same shape and goes through the same steps, but
            // its entries go to the truegray field. This keeps the two tone tables apart in the
            // message.
            foreach (var colorToneDefaultPair in this.adkScanCapabilities.TrueGrayColorToneContainer)
            {
                ProtoFunc.ScanCapability.Types.ColorToneDefault.Builder colorToneDefaultBuilder =
                    new ProtoFunc.ScanCapability.Types.ColorToneDefault.Builder
                    {
                        ColorToneMode = colorToneDefaultPair.Key.Convert(),
                        Brightness = colorToneDefaultPair.Value.Brightness.Convert(),
                        Contrast = colorToneDefaultPair.Value.Contrast.Convert(),
                        Highlight = colorToneDefaultPair.Value.Highlight.Convert(),
                        Shadow = colorToneDefaultPair.Value.Shadow.Convert(),
                        Gamma = colorToneDefaultPair.Value.Gamma.Convert()
                    };
                capabilityBuilder.AddTruegrayToneDefault(colorToneDefaultBuilder.Build());
            }

            // Each single default in this run is set only when its source container is non-null,
            // so an absent setting leaves its field unset instead of passing a converted null.
            if (null != this.adkScanCapabilities.ErrorDiffusionBrightnessContainer)
            {
                capabilityBuilder.SetErrorDiffusionBrightnessDefault(
                    this.adkScanCapabilities.ErrorDiffusionBrightnessContainer.Convert());
            }

            if (null != this.adkScanCapabilities.ErrorDiffusionContrastContainer)
            {
                capabilityBuilder.SetErrorDiffusionContrastDefault(
                    this.adkScanCapabilities.ErrorDiffusionContrastContainer.Convert());
            }

            if (null != this.adkScanCapabilities.MonoThresholdContainer)
            {
                capabilityBuilder.SetMonoThresholdDefault(
                    this.adkScanCapabilities.MonoThresholdContainer.Convert());
            }

            // Edge-cut defaults are sent only as a whole. When EdgeCutParameter is null the field
            // is unset. Otherwise the four margins, the panel sign flag and the edge-cut paper
            // sources are filled together.
            if (null != this.adkScanCapabilities.EdgeCutParameter)
            {
                ProtoFunc.ScanCapability.Types.EdgeCutDefault.Builder edgeCutDefaultBuilder =
                    new ProtoFunc.ScanCapability.Types.EdgeCutDefault.Builder
                    {
                        LeftMm = this.adkScanCapabilities.EdgeCutParameter.LeftMm.Convert(),
                        RightMm = this.adkScanCapabilities.EdgeCutParameter.RightMm.Convert(),
                        TopMm = this.adkScanCapabilities.EdgeCutParameter.TopMm.Convert(),
                        BottomMm = this.adkScanCapabilities.EdgeCutParameter.BottomMm.Convert(),
                        IsReversedSignOfDevicePanel = this.adkScanCapabilities.EdgeCutParameter.IsReversedSignOfDevicePanel
                    };
                // A null AvailableEdgeCutPaperSources list still gives an edge-cut default, only
                // with no sources; the rest of the block is kept.
                foreach (var availableEdgeCutPaperSource in
                    this.GetAvailablePaperSources(this.adkScanCapabilities.EdgeCutParameter.AvailableEdgeCutPaperSources))
                {
                    edgeCutDefaultBuilder.AddAvailableEdgeCutPaperSources(availableEdgeCutPaperSource);
                }

                // The nested message is built before it is set, so the edge-cut builder is not
                // used after this point.
                capabilityBuilder.SetEdgeCutDefault(edgeCutDefaultBuilder.Build());
            }

            // The moire filter default follows the same rule as the other single defaults: it is
            // set only when its container exists.
            if (null != this.adkScanCapabilities.MoireFilterContainer)
            {
                capabilityBuilder.SetMoireFilterDefault(
                    this.adkScanCapabilities.MoireFilterContainer.Convert());
            }

            // These last four values are read after every list above. CommandVersion goes through
            // its own converter, while the two flags are copied as they are.
            capabilityBuilder.SetCommandVersion(ScanCommandVersionElementConverter.Convert(adkScanCapabilities.CommandVersion));
            capabilityBuilder.SetSupportUserAuth(adkScanCapabilities.SupportUserAuth);
            capabilityBuilder.SetIsFixedUserName(adkScanCapabilities.IsFixedUserName);
            // A null FixedUserName is sent as an empty string, so this field is always set, even
            // when IsFixedUserName is false.
            capabilityBuilder.SetFixedUserName(adkScanCapabilities.FixedUserName ?? string.Empty);

            // The finished message is returned. The builder is a local variable and is dropped
            // afterwards.
            return capabilityBuilder.Build();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// 引数で指定された給紙方式で使用できる原稿サイズのコレクションを返します。
        /// </summary>
        /// <param name="paperSource">
        /// 給紙方式
        /// </param>
        /// <returns>
        /// 引数で指定された給紙方式で使用できる原稿サイズのコレクション
        /// </returns>
        private IEnumerable<ProtoElement.DocumentSize> GetAvailableDocument(
            BAScan.ScanPaperSource paperSource)
        {
            // A source with no key in DocumentSizes ends the iterator at once, so the caller adds
            // nothing for it instead of failing on the indexer below.
            if (!this.adkScanCapabilities.DocumentSizes.ContainsKey(paperSource))
            {
                yield break;
            }

            foreach (var documentSize in this.adkScanCapabilities.DocumentSizes[paperSource])
            {
                // NoneDocumentSize entries are dropped here. The duplex and per-function size
                // lists further down pass every size to the converter without this filter.
                if (documentSize != BACommon.DocumentSize.NoneDocumentSize)
                {
                    // The iterator is lazy: DocumentSizes is read only when the caller's foreach
                    // starts, not when GetAvailableDocument is called.
                    yield return DocumentSizeElementConverter.Convert(documentSize);
                }
            }

            yield break;
        }

        /// <summary>
        /// 最大カスタム原稿サイズを返します。
        /// </summary>
        /// <returns>
        /// 最大カスタム原稿サイズ
        /// </returns>
        private ProtoElement.RectSize GetMaxCustomDocumentSize()
        {
            ProtoElement.RectSize maxCustomDocumentSize = null;

            if (null != this.adkScanCapabilities.MaxCustomDocumentSize)
            {
                // Width and height are copied unchanged and only the unit goes through
                // UnitElementConverter, so no scaling between units happens here.
                var sizeBuilder = ProtoElement.RectSize.CreateBuilder();
                sizeBuilder.SetWidth(this.adkScanCapabilities.MaxCustomDocumentSize.Width);
                sizeBuilder.SetHeight(this.adkScanCapabilities.MaxCustomDocumentSize.Height);
                sizeBuilder.SetUnit(UnitElementConverter.Convert(this.adkScanCapabilities.MaxCustomDocumentSize.Unit));

                maxCustomDocumentSize = sizeBuilder.Build();
            }

            return maxCustomDocumentSize;
        }

        /// <summary>
        /// 原稿検出センサーの光学解像度を返します。
        /// </summary>
        /// <returns>
        /// 原稿検出センサーの光学解像度
        /// </returns>
        private ProtoElement.Resolution GetOpticalResolution()
        {
            var resolutionBuilder = ProtoElement.Resolution.CreateBuilder();

            // Optical resolution is required. Without it the whole conversion fails with
            // ELRAVO_OTHER_ERROR, even though every other list tolerates null.
            if (null != this.adkScanCapabilities.OpticalResolution)
            {
                // Only XDpi and YDpi are copied. For example, an optical resolution of 600 by 1200
                // becomes Xdpi 600 and Ydpi 1200.
                resolutionBuilder.SetXdpi(this.adkScanCapabilities.OpticalResolution.XDpi);
                resolutionBuilder.SetYdpi(this.adkScanCapabilities.OpticalResolution.YDpi);
            }
            else
            {
                throw new Common.Error.ElravoCoreException(
                    "ScanCapabilities.OpticalResolution is null.",
                    Common.Error.ElravoCoreErrorCode.ELRAVO_OTHER_ERROR);
            }

            return resolutionBuilder.Build();
        }

        /// <summary>
        /// 解像度のコレクションを返します。
        /// </summary>
        /// <returns>
        /// 解像度のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.Resolution> GetResolutions()
        {
            // Ending with yield break gives an empty sequence, so a null Resolutions list adds no
            // resolution instead of throwing.
            if (null == this.adkScanCapabilities.Resolutions)
            {
                yield break;
            }

            foreach (var resolution in this.adkScanCapabilities.Resolutions)
            {
                // A fresh builder is used per resolution. The result matches ConvertResolution,
                // which the constraint-table methods use through Select.
                var resolutionBuilder = ProtoElement.Resolution.CreateBuilder();
                resolutionBuilder.SetXdpi(resolution.XDpi);
                resolutionBuilder.SetYdpi(resolution.YDpi);

                yield return resolutionBuilder.Build();
            }

            yield break;
        }

        /// <summary>
        /// スキャンカラーの種類のコレクションを返します。
        /// </summary>
        /// <returns>
        /// スキャンカラーの種類のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanColorType> GetScanColorTypes()
        {
            if (null == this.adkScanCapabilities.Colors)
            {
                yield break;
            }

            // Colors are converted lazily, one per source entry, with no catch around
            // ScanColorTypeElementConverter.
            foreach (var scanColor in this.adkScanCapabilities.Colors)
            {
                yield return ScanColorTypeElementConverter.Convert(scanColor);
            }

            yield break;
        }

        /// <summary>
        /// 両面読み込みのサポートの有無を返します。
        /// </summary>
        /// <returns>
        /// 両面読み込みのサポートの有無
        /// </returns>
        private bool GetDuplexSupport()
        {
            return this.adkScanCapabilities.DuplexSupport;
        }

        /// <summary>
        /// ページ指定のサポートの有無を返します。
        /// </summary>
        /// <returns>
        /// ページ指定のサポートの有無
        /// </returns>
        private bool GetScanPagesSpecifySupport()
        {
            return this.adkScanCapabilities.ScanPagesSpecifySupport;
        }

        /// <summary>
        /// サポートしているデータ転送方式のコレクションを返します。
        /// </summary>
        /// <returns>
        /// サポートしているデータ転送方式のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanDataTransferMode> GetDataTransferModes()
        {
            if (null == this.adkScanCapabilities.DataTransferModes)
            {
                yield break;
            }

            // Every transfer mode is yielded as converted. Unlike the advanced-function helper, an
            // exception from the converter is not caught here.
            foreach (var dataTransferMode in this.adkScanCapabilities.DataTransferModes)
            {
                yield return ScanDataTransferModeElementConverter.Convert(dataTransferMode);
            }

            yield break;
        }

        /// <summary>
        /// 原稿チェックを行う際に使用できる給紙方式のコレクションを返します。
        /// </summary>
        /// <param name="paperSources">
        /// 給紙方式のリスト
        /// </param>
        /// <returns>
        /// 原稿チェックを行う際に使用できる給紙方式のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanPaperSource> GetAvailablePaperSources(
            List<BAScan.ScanPaperSource> paperSources)
        {
            // This helper serves both the check-document sources and the edge-cut sources. The
            // order and any duplicates in the list are kept as given.
            if (null == paperSources)
            {
                yield break;
            }

            foreach (var paperSource in paperSources)
            {
                yield return ScanPaperSourceElementConverter.Convert(paperSource);
            }

            yield break;
        }

        /// <summary>
        /// 保存ファイル形式のコレクションを返します。
        /// </summary>
        /// <returns>
        /// 保存ファイル形式のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.FileType> GetSaveFileTypes()
        {
            if (null == this.adkScanCapabilities.SaveFileTypes)
            {
                yield break;
            }

            // Each file type is yielded in source order, with no None value and no catch.
            foreach (var saveFileType in this.adkScanCapabilities.SaveFileTypes)
            {
                yield return FileTypeElementConverter.Convert(saveFileType);
            }

            yield break;
        }

        /// <summary>
        /// 拡張機能のコレクションを返します。
        /// </summary>
        /// <returns>
        /// 拡張機能のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanAdvancedFunction> GetAdvancedFunctions()
        {
            if (null == this.adkScanCapabilities.AdvancedFunctions)
            {
                yield break;
            }

            foreach (var advancedFunction in this.adkScanCapabilities.AdvancedFunctions)
            {
                // ADK対応外の機能は無視する。
                ProtoElement.ScanAdvancedFunction elravoFunction = ProtoElement.ScanAdvancedFunction.None;

                // elravoFunction starts as None and stays None when the converter throws. So each
                // source entry yields exactly one value, and the caller removes the Nones.
                try
                {
                    // ADK対応外へConvert呼ばれるとExceptionが発生する為、Catchして無視する。
                    elravoFunction = ScanAdvancedFunctionElementConverter.Convert(advancedFunction);
                }
                catch
                {
                    // 対象外は無視する。
                }

                // Example: for the source [A, B], where the converter accepts A and throws on B,
                // this yields [converted A, None].
                yield return elravoFunction;
            }

            yield break;
        }

        /// <summary>
        /// 画像調整のコレクションを返します。
        /// </summary>
        /// <returns>
        /// 画像調整のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanImageQualityFunction> GetImageQualityFunctions()
        {
            if (null == this.adkScanCapabilities.AdvancedFunctions)
            {
                yield break;
            }

            foreach (var advancedFunction in this.adkScanCapabilities.AdvancedFunctions)
            {
                // ADK対応外の機能は無視する。
                ProtoElement.ScanImageQualityFunction elravoFunction = ProtoElement.ScanImageQualityFunction.None;

                // Same pattern with the image-quality converter. One source entry may convert here
                // and become None in GetAdvancedFunctions, or the other way round.
                try
                {
                    // ADK対応外へConvert呼ばれるとExceptionが発生する為、Catchして無視する。
                    elravoFunction = ScanImageQualityFunctionElementConverter.Convert(advancedFunction);
                }
                catch
                {
                    // 対象外は無視する。
                }

                // As in GetAdvancedFunctions, one value is yielded per source entry, so the count
                // always equals the AdvancedFunctions count.
                yield return elravoFunction;
            }

            yield break;
        }

        /// <summary>
        /// プッシュスキャン機能のコレクションを返します。
        /// </summary>
        /// <returns>
        /// プッシュスキャン機能のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanSupportPushScan> GetScanSupportPushScan()
        {
            if (null == this.adkScanCapabilities.SKeyType)
            {
                yield break;
            }

            foreach (var sKeyType in this.adkScanCapabilities.SKeyType)
            {
                // ADK対応外の機能は無視する。
                ProtoElement.ScanSupportPushScan elravoSKeyType = ProtoElement.ScanSupportPushScan.None;
                // An unsupported push-scan type becomes None. GetElravoScanCapability adds this
                // sequence with AddRange without filtering, so None entries stay in the message.
                try
                {
                    // ADK対応外へConvert呼ばれるとExceptionが発生する為、Catchして無視する。
                    elravoSKeyType = ScanSupportPushScanElementConverter.Convert(sKeyType);
                }
                catch
                {
                    // 対象外は無視する。
                }

                yield return elravoSKeyType;
            }

            yield break;
        }

        /// <summary>
        /// 電源の種類のコレクションを返します。
        /// </summary>
        /// <returns>
        /// 電源の種類のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanPowerSource> GetScaPowerSource()
        {
            // Power sources follow the push-scan pattern. Unsupported entries are yielded as None,
            // and GetElravoScanCapability adds them with AddRange without filtering them out.
            if (null == this.adkScanCapabilities.PowerSource)
            {
                yield break;
            }

            foreach (var powerSource in this.adkScanCapabilities.PowerSource)
            {
                // ADK対応外の機能は無視する。
                ProtoElement.ScanPowerSource elravoPowerSource = ProtoElement.ScanPowerSource.None;
                try
                {
                    // ADK対応外へConvert呼ばれるとExceptionが発生する為、Catchして無視する。
                    elravoPowerSource = ScanPowerSourceElementConverter.Convert(powerSource);
                }
                catch
                {
                    // 対象外は無視する。
                }

                // Every source entry produces one value here, converted or None, in source order.
                yield return elravoPowerSource;
            }

            yield break;
        }

        /// <summary>
        /// 拡張機能毎の使用できない解像度のコレクションを返します。
        /// </summary>
        /// <returns>
        /// 拡張機能毎の使用できない解像度のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanUnavailableResolutionForAdvancedFunction> GetScanUnavailableResolutionForAdvancedFunction()
        {
            if (null == this.adkScanCapabilities.UnavailableResolutionsForEachFunction)
            {
                yield break;
            }

            foreach (var unavailableResolutionsForEachFunction in 
                this.adkScanCapabilities.UnavailableResolutionsForEachFunction)
            {
                // The key and the inner values are converted without a catch. A function the
                // converter rejects throws out of GetElravoScanCapability, while
                // GetAdvancedFunctions would turn it into None.
                yield return ProtoElement.ScanUnavailableResolutionForAdvancedFunction.CreateBuilder()
                    .SetAdvancedFunction(ScanAdvancedFunctionElementConverter.Convert(unavailableResolutionsForEachFunction.Key))
                    .AddRangeResolution(unavailableResolutionsForEachFunction.Value.Select(ConvertResolution))
                    .Build();
            }
        }

        /// <summary>
        /// 原稿サイズ毎の使用できない解像度のコレクションを返します。
        /// </summary>
        /// <returns>
        /// 原稿サイズ毎の使用できない解像度のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanUnavailableResolutionForDocumentSize> GetScanUnavailableResolutionForDocumentSize()
        {
            // Each entry becomes one message that holds the converted document size and its
            // blocked resolutions. An entry with an empty list still gives a message with no
            // resolutions.
            if (null == this.adkScanCapabilities.UnavailableResolutionsForEachDocumentSize)
            {
                yield break;
            }

            foreach (var unavailableResolutionsForEachDocumentSize in
                this.adkScanCapabilities.UnavailableResolutionsForEachDocumentSize)
            {
                // Unlike GetAvailableDocument, NoneDocumentSize keys are not skipped here, so
                // DocumentSizeElementConverter sees every key.
                yield return ProtoElement.ScanUnavailableResolutionForDocumentSize.CreateBuilder()
                    .SetDocumentSize(DocumentSizeElementConverter.Convert(unavailableResolutionsForEachDocumentSize.Key))
                    .AddRangeResolution(unavailableResolutionsForEachDocumentSize.Value.Select(ConvertResolution))
                    .Build();
            }
        }

        /// <summary>
        /// 拡張機能毎の使用できない原稿サイズのコレクションを返します。
        /// </summary>
        /// <returns>
        /// 拡張機能毎の使用できない原稿サイズのコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanUnavailableDocumentSizeForAdvancedFunction> GetScanUnavailableDocumentSizeForAdvancedFunction()
        {
            // Keys are advanced functions converted with no catch, and each value list of sizes is
            // converted one by one through Select. A key the converter rejects ends the whole
            // conversion with its exception rather than becoming None.
            if (null == this.adkScanCapabilities.UnavailableDocumentSizesForEachFunction)
            {
                yield break;
            }

            foreach (var unavailableDocumentSizesForEachFunction in
                this.adkScanCapabilities.UnavailableDocumentSizesForEachFunction)
            {
                yield return ProtoElement.ScanUnavailableDocumentSizeForAdvancedFunction.CreateBuilder()
                    .SetAdvancedFunction(ScanAdvancedFunctionElementConverter.Convert(unavailableDocumentSizesForEachFunction.Key))
                    .AddRangeDocumentSizes(unavailableDocumentSizesForEachFunction.Value.Select(DocumentSizeElementConverter.Convert))
                    .Build();
            }
        }

        /// <summary>
        /// 拡張機能毎の使用できない機能のコレクションを返します。
        /// </summary>
        /// <returns>
        /// 拡張機能毎の使用できない機能のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanUnavailableFunctionsForAdvancedFunction> GetScanUnavailableFunctionsForAdvancedFunction()
        {
            if (null == this.adkScanCapabilities.UnavailableFunctionsForEachFunction)
            {
                yield break;
            }

            foreach (var unavailableFunctionsForEachFunction in 
                this.adkScanCapabilities.UnavailableFunctionsForEachFunction)
            {
                // Both the key and each listed function go through
                // ScanAdvancedFunctionElementConverter. The UseImageSend to UseImageSendScanToNas
                // expansion done for AdvancedFunctions therefore does not apply in this table.
                yield return ProtoElement.ScanUnavailableFunctionsForAdvancedFunction.CreateBuilder()
                    .SetAdvancedFunction(ScanAdvancedFunctionElementConverter.Convert(unavailableFunctionsForEachFunction.Key))
                    .AddRangeAdvancedFunctions(unavailableFunctionsForEachFunction.Value.Select(ScanAdvancedFunctionElementConverter.Convert))
                    .Build();
            }
        }

        /// <summary>
        /// 解像度をADK形式からRodem形式へ変換します。
        /// </summary>
        /// <param name="adkResolution">BACommon.Resolution</param>
        /// <returns>ProtoElement.Resolution</returns>
        private static ProtoElement.Resolution ConvertResolution(BACommon.Resolution adkResolution)
        {
            // Static and stateless, so it can be passed as a method group to Select; only X and Y
            // dpi are carried over.
            return ProtoElement.Resolution
                .CreateBuilder()
                .SetXdpi(adkResolution.XDpi)
                .SetYdpi(adkResolution.YDpi)
                .Build();
        }

        /// <summary>
        /// 両面読取り時に使用できない原稿サイズのコレクションを返します。
        /// </summary>
        /// <returns>
        /// 両面読取り時に使用できない原稿サイズのコレクション
        /// </returns>
        private IEnumerable<ProtoElement.DocumentSize> GetDocumentSizesNotSupportedDuplex()
        {
            // Every size in this list is converted, NoneDocumentSize included, because no filter
            // is applied.
            if (null == this.adkScanCapabilities.DocumentSizesNotSupportedDuplex)
            {
                yield break;
            }

            foreach (var documentSizesNotSupportedDuplex in
                this.adkScanCapabilities.DocumentSizesNotSupportedDuplex)
            {
                yield return DocumentSizeElementConverter.Convert(documentSizesNotSupportedDuplex);
            }
        }

        /// <summary>
        /// 両面読取り時に使用できない機能のコレクションを返します。
        /// </summary>
        /// <returns>
        /// 両面読取り時に使用できない機能のコレクション
        /// </returns>
        private IEnumerable<ProtoElement.ScanAdvancedFunction> GetFunctionsNotSupportedDuplex()
        {
            // Functions here are converted without the catch used in GetAdvancedFunctions, so an
            // unsupported entry throws instead of becoming None.
            if (null == this.adkScanCapabilities.FunctionsNotSupportedDuplex)
            {
                yield break;
            }

            foreach (var functionsNotSupportedDuplex in
                this.adkScanCapabilities.FunctionsNotSupportedDuplex)
            {
                yield return ScanAdvancedFunctionElementConverter.Convert(functionsNotSupportedDuplex);
            }
        }

        /// <summary>
        /// スキャンペーパー設定位置情報を返します。
        /// </summary>
        /// <returns>
        /// スキャンペーパー設定位置情報
        /// </returns>
        private static ProtoElement.ScanPaperSettingPosition GetScanPaperSettingPosition(
            BAScan.ScanPaperSettingPosition position)
        {
            // position is dereferenced without a null check, so a missing PaperSettingPosition
            // throws NullReferenceException out of GetElravoScanCapability. The six X/Y values are
            // converted independently.
            ProtoElement.ScanPaperSettingPosition.Builder positionBuilder = ProtoElement.ScanPaperSettingPosition.CreateBuilder()
                .SetFlatbedX(ScanPaperPotisionElementConverter.Convert(position.FlatbedX))
                .SetFlatbedY(ScanPaperPotisionElementConverter.Convert(position.FlatbedY))
                .SetAdfX(ScanPaperPotisionElementConverter.Convert(position.AdfX))
                .SetAdfY(ScanPaperPotisionElementConverter.Convert(position.AdfY))
                .SetCardslotX(ScanPaperPotisionElementConverter.Convert(position.CardslotX))
                .SetCardslotY(ScanPaperPotisionElementConverter.Convert(position.CardslotY));
            return positionBuilder.Build();
        }

        #endregion
    }

    // ADK の ParameterRange クラスのオブジェクトを、
    // protoc で生成した ParameterRange クラスのオブジェクトに変換する拡張メソッドです
    internal static class ParameterRangeExt
    {
        // ADK の ScanColorToneMode 列挙型の値を、
        // protoc で生成した ScanColorToneMode 列挙型の値に変換するディクショナリ
        internal static Dictionary<Norvirex.AppDevKit.Scan.ScanColorToneMode, Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode> colorToneModeDic =
            new Dictionary<Norvirex.AppDevKit.Scan.ScanColorToneMode, Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode>()
            {
                { Norvirex.AppDevKit.Scan.ScanColorToneMode.Default,    Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode.SCTCDefault },
                { Norvirex.AppDevKit.Scan.ScanColorToneMode.Background, Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode.SCTCBackground }
            };
        /// <summary>
        /// Min, Max and Default are copied as they are with no range check. For example, Min -3,
        /// Max 3 and Default 0 give the same three numbers in the message.
        /// </summary>
        internal static Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange Convert(
                this Norvirex.AppDevKit.Scan.ParameterRange range)
        {
            if (null == range)
            {
                // A null range gives null rather than an empty range. GetElravoScanCapability
                // checks its single containers for null before converting them.
                return null;
            }

            var elravoRange = new Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder
            {
                Min = range.Min,
                Max = range.Max,
                Default = range.Default
            };

            return elravoRange.Build();
        }

        /// <summary>
        /// Looks up the shared static table, where Default maps to SCTCDefault and Background to
        /// SCTCBackground. The table is a writable static field, so any entry added to it changes
        /// this mapping for every caller.
        /// </summary>
        internal static Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode Convert(
            this Norvirex.AppDevKit.Scan.ScanColorToneMode mode)
        {
            // The catch is untyped, so any exception raised by the lookup, not only a missing key,
            // yields SCTCDefault.
            try
            {
                return colorToneModeDic[mode];
            }
            catch
            {
                // ディクショナリに登録されていないキーが指定された場合は、SCTCDefault を返す
                return Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode.SCTCDefault;
            }
        }
    }
}
