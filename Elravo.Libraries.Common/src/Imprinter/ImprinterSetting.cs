/*
 * Builds the parameters for drawing a text stamp onto scanned pages, together with the function
 * that produces each page's stamp text. CreateImprinterSetting maps the scan's imprinter options
 * onto the image library's position, rotation and style values, converts the offset and colour,
 * and pairs the result with GetReplacedString. For each page, GetParam or GetImprinterText runs
 * that function with the page's barcode and zonal OCR results. It expands '$' tokens in the
 * configured format into macro values and decrypted metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Util;
using static Elravo.Libraries.Common.Imprinter.BsAdditionalImageProcessing;
using Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.Libraries.Common.Imprinter
{
    public class ImprinterSetting
    {
        /// <summary>
        /// Template from CreateImprinterSetting: fontName already points to unmanaged ANSI memory,
        /// and text is filled in per page by GetParam.
        /// </summary>
        DigitalImprinterParam _param;
        Func<ScanAdvancedOption, List<MetadataAreaSetting>, List<MetadataAreaSetting>, List<MetadataAreaSetting>, int, string> _funcCreateText;

        public ImprinterSetting(DigitalImprinterParam param, Func<ScanAdvancedOption, List<MetadataAreaSetting>, List<MetadataAreaSetting>, List<MetadataAreaSetting>, int, string> funcCreateText)
        {
            _param = param;
            _funcCreateText = funcCreateText;
        }

        public DigitalImprinterParam GetParam(ScanAdvancedOption settings, List<MetadataAreaSetting> barcodeList, List<MetadataAreaSetting> barcodeResultList, List<MetadataAreaSetting> zonalOCRResultList, int pageIndex)
        {
            DigitalImprinterParam param = _param;
            // Each call allocates a new unmanaged ANSI block through Marshal.StringToHGlobalAnsi,
            // and only Marshal.FreeHGlobal releases it. Characters the ANSI code page lacks may
            // not survive the conversion.
            param.text = Marshal.StringToHGlobalAnsi(_funcCreateText(settings, barcodeList, barcodeResultList, zonalOCRResultList, pageIndex));
            return param;
        }

        /// <summary>
        /// Same text as GetParam but as a managed string, with no unmanaged allocation.
        /// </summary>
        public string GetImprinterText(ScanAdvancedOption settings, List<MetadataAreaSetting> barcodeList, List<MetadataAreaSetting> barcodeResultList, List<MetadataAreaSetting> zonalOCRResultList, int pageIndex)
        {
            return _funcCreateText(settings, barcodeList, barcodeResultList, zonalOCRResultList, pageIndex);
        }

        /// <summary>
        /// プリンターストリングの設定オブジェクトを生成します。
        /// </summary>
        /// <param name="scanParam">スキャンパラメータ</param>
        /// <returns>インプリンター設定</returns>
        public static ImprinterSetting CreateImprinterSetting(ScanParam scanParam)
        {
            // Imprinter用画像処理ライブラリが読める形に変換する
            ScanAdvancedOption o = scanParam.ScanAdvancedSettings;
            // 明るさから文字色の値を求める
            byte colorValue = (byte)(o.ImprinterBrightness * 255);
            // Red, green and blue all get the same value, so the text is always a grey shade.
            // Offsets are converted from millimetres to pixels as value * dpi / 25.4 per axis,
            // then truncated: 10 mm at 300 dpi gives 118.1, so 118. Unmatched position, rotation
            // and style values fall back to Top, NoRotate and Standard. Clockwise 270 and 315
            // become the library's counter-clockwise 90 and 45.
            return new ImprinterSetting(
            param: new DigitalImprinterParam
            {
                position = (o.ImprinterPosition == ScanAdvancedOption.Types.Position.TOP ? Position.Top
                : o.ImprinterPosition == ScanAdvancedOption.Types.Position.TopCenter ? Position.TopCenter
                : o.ImprinterPosition == ScanAdvancedOption.Types.Position.BOTTOM ? Position.Bottom
                : o.ImprinterPosition == ScanAdvancedOption.Types.Position.BottomCenter ? Position.BottomCenter
                : Position.Top),
                offset = new Offset
                {
                    x = (uint)((long)o.ImprinterCustomPositionX * scanParam.Resolution.Xdpi / 25.4),
                    y = (uint)((long)o.ImprinterCustomPositionY * scanParam.Resolution.Ydpi / 25.4)
                },
                direction = (o.ImprinterRotateDegree == ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0 ? CharacterDirection.NoRotate
                : o.ImprinterRotateDegree == ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_90 ? CharacterDirection.Rotate_CW_90degrees
                : o.ImprinterRotateDegree == ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_180 ? CharacterDirection.Rotate_180degrees
                : o.ImprinterRotateDegree == ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_270 ? CharacterDirection.Rotate_CCW_90degrees
                : o.ImprinterRotateDegree == ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_45 ? CharacterDirection.Rotate_CW_45degrees
                : o.ImprinterRotateDegree == ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_315 ? CharacterDirection.Rotate_CCW_45degrees
                : CharacterDirection.NoRotate),
                fontName = Marshal.StringToHGlobalAnsi(o.ImprinterFont),
                fontPointSize = (ushort)o.ImprinterFontSize,
                fontStyle = (o.ImprinterStyle == ScanAdvancedOption.Types.Style.STANDARD ? Style.Standard
                : o.ImprinterStyle == ScanAdvancedOption.Types.Style.Italic ? Style.Italic
                : o.ImprinterStyle == ScanAdvancedOption.Types.Style.BOLD ? Style.Bold
                : Style.Standard),
                textColor = new Color
                {
                    Red = colorValue,
                    Green = colorValue,
                    Blue = colorValue
                },
                transparency = (byte)o.ImprinterTransparency
            },
            funcCreateText: GetReplacedString);
        }

        /// <summary>
        /// プリンターストリング内の変数（$hogeなど）をリアルな文字列に変換して返します。
        /// </summary>
        /// <param name="settings">スキャンオプション</param>
        /// <param name="barcodeList">バーコードリスト</param>
        /// <param name="barcodeResultList">バーコード認識結果リスト</param>
        /// <param name="zonalOCRResultList">ゾーンOCR認識結果リスト</param>
        /// <param name="pageIndex">ページ</param>
        /// <returns>リアルな文字列</returns>
        static string GetReplacedString(ScanAdvancedOption settings, List<MetadataAreaSetting> barcodeList, List<MetadataAreaSetting> barcodeResultList, List<MetadataAreaSetting> zonalOCRResultList, int pageIndex)
        {
            // With metadata off, Barcode-Auto and '#' tokens are dropped from the output.
            // Auto-discovery decides which of the two can produce a value.
            bool useMetadata = settings.MetadataSetting.ShouldUseMetadata;
            bool isAutoDiscovery = settings.MetadataSetting.IsAutoDiscovery;
            string replacedString = string.Empty;
            IMacroReplaceServiceWrapper macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();
            // Must run before GetReplacedString below, so the calendar choice applies to this
            // call's macros.
            macroReplaceService.CreateService(settings.ImprinterUseEnglishCalendar);
            // Read once, so every token in one format shares the same timestamp.
            DateTime scanningDatetime = DateTime.Now;
            // A null format makes the loop condition false, since a lifted comparison with null is
            // false, so the result is an empty string.
            string imprinterFormat = settings.ImprinterString;
            IMetadataValueEncryptService metadataValueEncryptService = RDI.Resolve<IMetadataValueEncryptService>();
            // ポインター
            for (int p = 0; p < imprinterFormat?.Length; p++)
            {
                // 区切りを見つけるためループさせる
                if (imprinterFormat[p] == '$')
                {
                    // $が連続する場合は$を1文字出力する
                    if (p + 1 == imprinterFormat.Length || imprinterFormat[++p] == '$')
                    {
                        // "$$" writes one literal '$' and starts no token; the '$' and the
                        // character after it are both used up. A '$' that ends the text is
                        // written as it is.
                        replacedString += $"{imprinterFormat[p]}";
                        continue;
                    }

                    // その次までの文字列
                    int tokenEnd = imprinterFormat.IndexOf(' ', p);
                    // A token runs from after '$' up to the next space or the end of the text:
                    // "$Abc def" gives "Abc".
                    string format =
                        imprinterFormat.Substring(p, (tokenEnd < 0 ? imprinterFormat.Length : tokenEnd) - p);
                    // p now sits on the ending space, and the loop's p++ skips it. That space is
                    // never output, so "$Abc def" yields Abc's expansion directly followed by
                    // "def".
                    p += format.Length;

                    if (format == "Barcode-Auto")
                    {
                        // Uses only the first entry of barcodeList; a null from Decrypt becomes
                        // empty.
                        if (useMetadata && isAutoDiscovery)
                            replacedString +=
                                metadataValueEncryptService.Decrypt(barcodeList?.FirstOrDefault()?.Value)
                                ?? string.Empty;
                    }
                    else if (format.StartsWith("#"))
                    {
                        if (useMetadata && !isAutoDiscovery)
                        {
                            // Looks for '#' plus a result Guid in the barcode results first, and
                            // in the zonal OCR results only when the barcode search gives no
                            // value. An empty value is written as empty without calling Decrypt.
                            var resultValue = barcodeResultList?.FirstOrDefault(result => "#" + result.Guid == format)?.Value
                                         ?? zonalOCRResultList?.FirstOrDefault(result => "#" + result.Guid == format)?.Value
                                         ?? string.Empty;
                            replacedString += string.IsNullOrEmpty(resultValue) ?
                                string.Empty : metadataValueEncryptService.Decrypt(resultValue);
                        }
                    }
                    else
                    {
                        // Any other token is passed on with its '$' restored. Only the last string
                        // of the returned sequence is kept, or empty if there is none. The page
                        // filter accepts t up to pageIndex - 1, e.g. t <= 2 for pageIndex 3.
                        replacedString += macroReplaceService.GetReplacedString(
                            inputString: $"${format}",
                            timesToBeProcessed: t => t <= pageIndex - 1,
                            timestamp: scanningDatetime,
                            CC_Counter: _ => 0, // ファイル連番は印字を持たないため常に0を入れる
                            RR_Counter: _ => 1 // ページ連番は印字を持つ場合は1つに限定されるので常に1を入れる
                        ).LastOrDefault() ?? string.Empty;
                    }
                }
                else
                {
                    // Characters outside tokens are copied unchanged, and so are spaces that do
                    // not directly follow a token.
                    replacedString += $"{imprinterFormat[p]}";
                }
            }
            return replacedString;
        }
    }
}
