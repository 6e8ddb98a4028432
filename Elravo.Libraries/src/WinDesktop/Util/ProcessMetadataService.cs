/*
 * Fills the metadata entries of a scanned page from barcodes already detected on the image and
 * from zonal OCR run on the image bytes. SetMetadataValue runs both passes against one
 * MetadataSetting.Builder. The barcode pass matches each configured barcode area to a detected
 * barcode, and the OCR pass reads text for each configured zone through the shared
 * OCREngineWrapper. Configured coordinates are treated as 300 dpi values and scaled by the image
 * resolution before comparison or recognition. DecryptMetadataValue stands apart, rebuilding a
 * setting with every area value decrypted.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using PCLStorage;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Util;

namespace Elravo.Libraries.WinDesktop.Util
{
    public class ProcessMetadataService : IProcessMetadataService
    {
        /// <summary>
        /// Cached OCR engine; set by the constructor through GetInstance and then used without a
        /// null check by ProcessZonalOcr and RecognizeOCRList.
        /// </summary>
        private Elravo.Libraries.WinDesktop.Util.OCREngineWrapper _wrapper;
        /// <summary>
        /// Resolved from the DI container when the object is built, so the service must be
        /// registered before any ProcessMetadataService is created.
        /// </summary>
        private IMetadataValueEncryptService metadataValueEncryptService = RDI.Resolve<IMetadataValueEncryptService>();
        private object _lock = new object();
        private const int BUFFER_SIZE = 8192; // 8k cache
        /// <summary>
        /// Fetches the shared OCREngineWrapper instance on the first call only; the lock keeps two
        /// threads from both seeing null and assigning at the same time.
        /// </summary>
        public OCREngineWrapper GetInstance()
        {
            lock (_lock)
            {
                if (_wrapper == null)
                {
                    _wrapper = OCREngineWrapper.GetInstance;
                }
            }

            return _wrapper;
        }

        public ProcessMetadataService()
        {
            GetInstance();
        }

        /// <summary>
        /// Sets the metadata value.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="metaDataSetting">The mata data setting.</param>
        public void SetMetadataValue(MetadataSetting.Builder builder, MetadataSetting metaDataSetting, byte[] imageData, int imageWidth, int imageHeight, int imageXResolution, int imageYResolution, int bitDepth, List<MetadataAreaSetting> barcodeInfoList)
        {
            // Both passes only append to the builder, barcode areas first and then OCR zones, and
            // they share no state besides the builder.
            ProcessMatchedBarcode(metaDataSetting, builder, barcodeInfoList, imageXResolution, imageYResolution);
            ProcessZonalOcr(imageData, imageWidth, imageHeight, imageXResolution, imageYResolution, bitDepth, metaDataSetting, builder);
        }

        /// <summary>
        /// Adds one MCRDBARCODE entry per configured barcode area, in configured order, whether or
        /// not a detected barcode matches it.
        /// </summary>
        private void ProcessMatchedBarcode(MetadataSetting metaDataSetting, MetadataSetting.Builder metaDataBuilder, List<MetadataAreaSetting> barcodeInfoList, int imageXResolution, int imageYResolution)
        {
            if (metaDataSetting.BarcodeAreaSettingCount > 0)
            {
                IList<MetadataAreaSetting> metaDataSettingList = metaDataSetting.BarcodeAreaSettingList;
                // When the list is null, the lifted comparison with null is false, so the loop
                // runs zero times instead of throwing.
                for (int i = 0; i < metaDataSettingList?.Count; i++)
                {
                    var barcodeSetting = MetadataAreaSetting.CreateBuilder()
                        .SetGuid(metaDataSettingList[i].Guid)
                        .SetCurrentName(metaDataSettingList[i].CurrentName)
                        .SetAreaType(MetadataAreaType.MCRDBARCODE);
                    MetadataAreaSetting? barcodeInfo = FindMatchingBarcode(metaDataSettingList[i], barcodeInfoList, imageXResolution, imageYResolution); // 前面已经将settings里数据size屏蔽了dpi的影响(*3)，并统一拿300dpi的画布进行比对
                    // Without a match, the entry keeps only its Guid, name and area type. With a
                    // match, type, position, size and value come from the detected barcode, so its
                    // coordinates are in image-resolution units rather than configured units.
                    if (barcodeInfo != null)
                    {
                        barcodeSetting.SetBarcodeType(barcodeInfo.BarcodeType)
                            .SetLeft(barcodeInfo.Left)
                            .SetTop(barcodeInfo.Top)
                            .SetWidth(barcodeInfo.Width)
                            .SetHeight(barcodeInfo.Height)
                            .SetValue(barcodeInfo.Value);
                    }
                    metaDataBuilder.AddBarcodeAreaSetting(barcodeSetting.Build());
                }
            }
        }

        /// <summary>
        /// Recognizes text for all configured OCR zones in one engine call and adds one OCR entry
        /// per zone, or adds none at all.
        /// </summary>
        private void ProcessZonalOcr(byte[] imageData, int imageWidth, int imageHeight, int imageXResolution, int imageYResolution, int bitDepth, MetadataSetting metaDataSetting, MetadataSetting.Builder metaDataBuilder)
        {
            if (metaDataSetting.ZonalOcrAreaSettingList == null || (metaDataSetting.ZonalOcrAreaSettingCount <= 0 || !_wrapper.EnableOCR()))
                return;
            var langs = CreateLanguageParameter(metaDataSetting.OcrLanguage);
            int recognizeRectDPI = 300;
            // At 600 dpi the scale is 2, so a zone with Left 100 and Width 50 becomes the pixel
            // span 200 to 300.
            float scaleX = (float)imageXResolution / recognizeRectDPI;
            float scaleY = (float)imageYResolution / recognizeRectDPI;
            // RECT takes left, top, right and bottom edges, so right and bottom are origin plus
            // size before scaling, and each cast to int truncates.
            List<Kofax.OmniPageCSDK.ArgTypes.RECT> recRects = metaDataSetting.ZonalOcrAreaSettingList.
                Select(ocrAreaSetting => new Kofax.OmniPageCSDK.ArgTypes.RECT((int)(ocrAreaSetting.Left * scaleX), (int)(ocrAreaSetting.Top * scaleY), (int)((ocrAreaSetting.Left + ocrAreaSetting.Width) * scaleX), (int)((ocrAreaSetting.Top + ocrAreaSetting.Height) * scaleY))).ToList();
            var ocrTextList = _wrapper.RecognizeOCRListByBytes(imageData, imageWidth, imageHeight, imageXResolution, imageYResolution, bitDepth, recRects, langs);
            // Results are paired with zones by index, so when the engine returns a different
            // count, no OCR entries are added.
            if (ocrTextList.Count != metaDataSetting.ZonalOcrAreaSettingCount)
                return;
            for (int i = 0; i < metaDataSetting.ZonalOcrAreaSettingList.Count; i++)
            {
                var ocrSetting = metaDataSetting.ZonalOcrAreaSettingList[i];
                var areaSettingBuilder = MetadataAreaSetting.CreateBuilder();
                // The entry keeps the configured, unscaled coordinates and BarcodeType, and line
                // breaks in the recognized text become spaces.
                areaSettingBuilder.SetGuid(ocrSetting.Guid)
                    .SetCurrentName(ocrSetting.CurrentName)
                    .SetAreaType(MetadataAreaType.OCR)
                    .SetBarcodeType(ocrSetting.BarcodeType)
                    .SetValue(i < ocrTextList.Count ? ocrTextList[i].Replace("\n", " ") : string.Empty)
                    .SetLeft(ocrSetting.Left)
                    .SetTop(ocrSetting.Top)
                    .SetWidth(ocrSetting.Width)
                    .SetHeight(ocrSetting.Height);

                metaDataBuilder.AddZonalOcrAreaSetting(areaSettingBuilder.Build());
            }
        }


        // 因为考虑到识别时加入的多个系统语言别在显示时问题较多，这里只设置单个数据
        private Kofax.OmniPageCSDK.ArgTypes.LANGUAGES[] CreateLanguageParameter(string ocrLanguage, Kofax.OmniPageCSDK.ArgTypes.LANGUAGE_CODE code = Kofax.OmniPageCSDK.ArgTypes.LANGUAGE_CODE.R_DO)
        {
            // Uses English when no language is given; otherwise uses the language that Find
            // resolves from the name under the given code scheme, R_DO by default. Unknown is then
            // appended, unless Find already returned it, so the array holds two elements or one.
            var languageList = new List<Kofax.OmniPageCSDK.ArgTypes.LANGUAGES>();
            if (string.IsNullOrEmpty(ocrLanguage))
            {
                languageList.Add(Kofax.OmniPageCSDK.ArgTypes.LANGUAGES.EnglishISO);
            }
            else
            {
                languageList.Add(Kofax.OmniPageCSDK.Objects.Languages.Find(code, ocrLanguage));
            }
            if (!languageList.Contains(Kofax.OmniPageCSDK.ArgTypes.LANGUAGES.Unknown))
                languageList.Add(Kofax.OmniPageCSDK.ArgTypes.LANGUAGES.Unknown);
            return languageList.ToArray();
        }

        /// <summary>
        /// Converts the type of the barcode to Barcode Reading Library type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>MetadataBarcodeType.</returns>
        public MetadataBarcodeType ConvertBarcodeType(string type)
        {
            MetadataBarcodeType metadataBarcodeType;
            // Matching is exact and case-sensitive: "code39", an empty string or null all reach
            // the default and yield UNKNOWN_TYPE.
            switch (type)
            {
                case "CODE39":
                    metadataBarcodeType = MetadataBarcodeType.CODE39;
                    break;
                case "CODE128":
                    metadataBarcodeType = MetadataBarcodeType.CODE128;
                    break;
                case "CODABAR":
                    metadataBarcodeType = MetadataBarcodeType.CODABAR;
                    break;
                case "UPC_E":
                    metadataBarcodeType = MetadataBarcodeType.UPC_E;
                    break;
                case "EAN13_JAN13":
                    metadataBarcodeType = MetadataBarcodeType.EAN13_JAN13;
                    break;
                case "QRCODE":
                    metadataBarcodeType = MetadataBarcodeType.QRCODE;
                    break;
                case "PDF417":
                    metadataBarcodeType = MetadataBarcodeType.PDF417;
                    break;
                case "GS1_128":
                    metadataBarcodeType = MetadataBarcodeType.GS1_128;
                    break;
                case "UPC_A":
                    metadataBarcodeType = MetadataBarcodeType.UPC_A;
                    break;
                case "EAN8_JAN8":
                    metadataBarcodeType = MetadataBarcodeType.EAN8_JAN8;
                    break;
                case "CODE93":
                    metadataBarcodeType = MetadataBarcodeType.CODE93;
                    break;
                case "DATAMATRIX":
                    metadataBarcodeType = MetadataBarcodeType.DATAMATRIX;
                    break;
                case "ITF":
                    metadataBarcodeType = MetadataBarcodeType.ITF;
                    break;
                default:
                    metadataBarcodeType = MetadataBarcodeType.UNKNOWN_TYPE;
                    break;
            }
            return metadataBarcodeType;
        }

        /// <summary>
        /// Picks the detected barcode that best fits one configured area, or returns null when none
        /// is within tolerance or the detected list is null.
        /// </summary>
        private MetadataAreaSetting? FindMatchingBarcode(MetadataAreaSetting settings, List<MetadataAreaSetting> barcodeInfoList, int imageXResolution, int imageYResolution)
        {
            int recognizeRectDPI = 300;
            float scaleX = (float)imageXResolution / recognizeRectDPI;
            float scaleY = (float)imageYResolution / recognizeRectDPI;

            const int minTolerance = 50;
            const int maxTolerance = 100;

            // The tolerance is a third of the configured size, clamped to 50..100: width 90 gives
            // 30, raised to 50; width 240 gives 80; width 600 gives 200, cut to 100.
            int horizontalTolerance = settings.Width / 3;
            int verticalTolerance = settings.Height / 3;

            if (horizontalTolerance < minTolerance)
                horizontalTolerance = minTolerance;
            else if (horizontalTolerance > maxTolerance)
                horizontalTolerance = maxTolerance;

            if (verticalTolerance < minTolerance)
                verticalTolerance = minTolerance;
            else if (verticalTolerance > maxTolerance)
                verticalTolerance = maxTolerance;

            // The configured box is scaled to image resolution, and each of its four values must
            // lie within tolerance of the detected box; the tolerance itself is not scaled.
            var matchedBarcodes = barcodeInfoList?.Where(detected =>
                Math.Abs((int)(settings.Left * scaleX) - detected.Left) <= horizontalTolerance &&
                Math.Abs((int)(settings.Top * scaleY) - detected.Top) <= verticalTolerance &&
                Math.Abs((int)(settings.Width * scaleX) - detected.Width) <= horizontalTolerance &&
                Math.Abs((int)(settings.Height * scaleY) - detected.Height) <= verticalTolerance
            );

            // The query is deferred, so each Count call and the later ordering run the filter over
            // barcodeInfoList again.
            if (matchedBarcodes == null || matchedBarcodes.Count() <= 0)
            {
                // 未匹配到条码信息
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.INFO_HIGH_LEVEL, $"Barcode {settings.CurrentName} is match failed.");
                return default;
            }
            else if (matchedBarcodes.Count() == 1)
            {
                // 匹配到一个条码信息
                return matchedBarcodes.First();
            }
            else
            {
                // 多个条码，选择中心点距离最近的一个
                var baseCenter = new Point(settings.Left + settings.Width / 2, settings.Top + settings.Height / 2);
                // Ranks candidates by squared distance between box centres, which orders them the
                // same as true distance without a square root. OrderBy is stable, so on a tie the
                // earlier detected barcode wins; centres use integer division, so odd sizes round
                // down.
                var nearest = matchedBarcodes.OrderBy(n => {
                    var nCenter = new Point(n.Left + n.Width / 2, n.Top + n.Height / 2);
                    return (nCenter.X - baseCenter.X) * (nCenter.X - baseCenter.X) + (nCenter.Y - baseCenter.Y) * (nCenter.Y - baseCenter.Y);
                }).First();
                return nearest;
            }
        }

        /// <summary>
        /// Uses the area coordinates as given, without scaling. Returns an empty list when OCR is
        /// unavailable or the engine returns a different number of results than areas; otherwise
        /// returns one string per area, in order.
        /// </summary>
        public List<string> RecognizeOCRList(byte[] imageData, List<MetadataAreaSetting> areaSettings, string language)
        {
            List<string> ocrTextList = new List<string>();
            if (!_wrapper.EnableOCR())
                return ocrTextList;
            var langs = CreateLanguageParameter(language);
            var recRects = areaSettings.
                Select(ocrAreaSetting => new Kofax.OmniPageCSDK.ArgTypes.RECT(ocrAreaSetting.Left, ocrAreaSetting.Top, ocrAreaSetting.Left + ocrAreaSetting.Width, ocrAreaSetting.Top + ocrAreaSetting.Height)).ToList();
            var result = _wrapper.RecognizeOCRListByBytes(imageData, recRects, langs);
            if (result.Count != areaSettings.Count)
                return ocrTextList;
            ocrTextList.AddRange(result);
            return ocrTextList;
        }

        /// <summary>
        /// Returns a copy of the setting in which every scan barcode area, barcode area and OCR
        /// zone value is decrypted; all other fields are copied unchanged.
        /// </summary>
        public MetadataSetting? DecryptMetadataValue(MetadataSetting metadataSetting)
        {
            if (metadataSetting == null)
            {
                return null;
            }

            // The builder starts as a full copy, so the three area lists are cleared before being
            // refilled with decrypted items; without the clears, each item would appear twice.
            var metadata = MetadataSetting.CreateBuilder(metadataSetting)
        .ClearScanBarcodeArea()
        .ClearBarcodeAreaSetting()
        .ClearZonalOcrAreaSetting();

            ProcessMetadataList(metadataSetting.ScanBarcodeAreaList, item => metadata.AddScanBarcodeArea(item));
            ProcessMetadataList(metadataSetting.BarcodeAreaSettingList, item => metadata.AddBarcodeAreaSetting(item));
            ProcessMetadataList(metadataSetting.ZonalOcrAreaSettingList, item => metadata.AddZonalOcrAreaSetting(item));

            return metadata.Build();
        }

        /// <summary>
        /// Decrypts each item's value, rebuilds the item with its other fields kept, and passes it
        /// to addAction in list order.
        /// </summary>
        private void ProcessMetadataList(IList<MetadataAreaSetting> list, Action<MetadataAreaSetting> addAction)
        {
            foreach (var item in list)
            {
                var decryptedValue = this.metadataValueEncryptService.Decrypt(item.Value);
                var updatedItem = MetadataAreaSetting.CreateBuilder(item)
                                .SetValue(decryptedValue)
                                .Build();
                addAction(updatedItem);
            }
        }
    }
}
