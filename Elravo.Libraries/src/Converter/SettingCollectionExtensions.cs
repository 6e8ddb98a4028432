/*
 * Extension methods that translate an ImageFormatConvertParam into OmniPage SettingCollection
 * entries for HTML, RTF/Word, plain text and PDF output. Each format method first selects the
 * output converter through OutputFormats.Current and then writes keys under that converter's name,
 * so a format-specific key only has effect with the matching converter. SetPdfParameters is the
 * largest path: it sets the PDF converter, calls SetPDFCompatibilityParameter, then applies MRC or
 * JPEG quality, encryption, page splitting and document information.
 * ConvertFromCompressionLevelToQuality turns the caller's compression percentage into the JPEG
 * quality that OmniPage expects.
 */
using Kofax.OmniPageCSDK.Objects;
using Elravo.Common.Descriptor.Converter;
using Kofax.OmniPageCSDK.ArgTypes;

namespace Elravo.Libraries.Converter {
    /// <summary>
    /// OmniPage設定クラス拡張メソッドの定義
    /// </summary>
    internal static class SettingCollectionExtensions {
        #region Converterに対応する設定値の決定

        /// <summary>
        /// HTMLオプションを設定する
        /// </summary>
        /// <param name="settings">OmniPage設定</param>
        /// <param name="param">変換パラメータ</param>
        public static void SetHtmlParameters(this SettingCollection settings, ImageFormatConvertParam param) {
            // The IsHTML40 flag is the only input; when it is false the HTML 3.2 converter is
            // chosen.
            if (param.CsdkParameter.IsHTML40) {
                settings.OutputFormats.Current = "Converters.Text.Html40";
            }
            else {
                settings.OutputFormats.Current = "Converters.Text.Html32";
            }
        }

        /// <summary>
        /// RTFオプションを設定する
        /// </summary>
        /// <param name="settings">OmniPage設定</param>
        /// <param name="param">変換パラメータ</param>
        /// <param name="ol">出力形式</param>
        public static void SetRtfParameters(this SettingCollection settings, ImageFormatConvertParam param,
            OUTPUTLEVEL ol = OUTPUTLEVEL.OUTPUTLEVEL_FLOW) {
            // DOCX and WORDML get their own converters, and every other value, including any newly
            // added one, falls back to RTF2000. The layout level ol is written to the OutputMode
            // key of whichever converter was chosen, and it defaults to flowing layout.
            switch (param.CsdkParameter.RtfCompatibility) {
                case Elravo.Common.Descriptor.Element.RTFCompatibility.DOCX:
                    settings.OutputFormats.Current = "Converters.Text.DOCX";
                    settings["Converters.Text.DOCX.OutputMode"].EnumValue = ol;
                    break;
                case Elravo.Common.Descriptor.Element.RTFCompatibility.WORDML:
                    settings.OutputFormats.Current = "Converters.Text.WordML";
                    settings["Converters.Text.WordML.OutputMode"].EnumValue = ol;
                    break;
                default:
                    settings.OutputFormats.Current = "Converters.Text.RTF2000";
                    settings["Converters.Text.RTF2000.OutputMode"].EnumValue = ol;
                    break;
            }
        }

        /// <summary>
        /// Textオプションを設定する
        /// </summary>
        /// <param name="settings">OmniPage設定</param>
        /// <param name="param">変換パラメータ</param>
        public static void SetTxtParameters(this SettingCollection settings, ImageFormatConvertParam param) {
            // The parameter is not read; plain text needs no options beyond choosing the
            // converter.
            settings.OutputFormats.Current = "Converters.Text.Text";
        }

        public static void SetImageMaxPixelParameters(this SettingCollection settings) {
            // Both axes are set to the same pixel limit, so the limit applies to width and height
            // separately.
            settings["Kernel.Img.Max.Pix.X"].IntValue = 16800;
            settings["Kernel.Img.Max.Pix.Y"].IntValue = 16800;
        }

        /// <summary>
        /// PDF形式の設定を行う
        /// </summary>
        /// <param name="settings">OmniPage設定</param>
        /// <param name="param">変換パラメータ</param>
        public static void SetPdfParameters(this SettingCollection settings, ImageFormatConvertParam param) {            
            settings.OutputFormats.Current = "Converters.Text.PDFImageOnText";
            // This has to run after the converter is chosen, because it writes a key under the
            // PDFImageOnText converter.
            settings.SetPDFCompatibilityParameter(param);

            // MRC stays off unless EnableMrc is set. When it is set, a compression level of 50 or
            // more picks HIGH and anything lower picks AUTO, so 50 gives HIGH and 49 gives AUTO.
            IMF_MRCLEVEL mrc = IMF_MRCLEVEL.IMF_MRCLEVEL_NONE;
            if (param.CsdkParameter.EnableMrc) {
                if (param.CompressionLevel >= 50) {
                    mrc = IMF_MRCLEVEL.IMF_MRCLEVEL_HIGH;
                }
                else {
                    mrc = IMF_MRCLEVEL.IMF_MRCLEVEL_AUTO;
                }
            }
            else {
                // JPEG quality is set only when MRC is off. For example, compression level 30
                // gives quality 70.
                settings.JPGQuality = ConvertFromCompressionLevelToQuality(param.CompressionLevel);
            }

            settings["Converters.Text.PDFImageOnText.UseMRC"].EnumValue = mrc;

            // With a null or empty password, none of the security keys are written, not even the
            // encryption type.
            if (!string.IsNullOrEmpty(param.Password)) {

                IMF_PDFENCRYPTION cipherType = IMF_PDFENCRYPTION.IMF_PDFENCRYPTION_NONE;
                switch (param.CsdkParameter.PdfCompatibility) {
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.Cipher40Bits:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.Cipher128Bits:
                        cipherType = IMF_PDFENCRYPTION.IMF_PDFENCRYPTION_RC4_CSDK;
                        break;
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.Cipher128BitsRC4_WM:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.Cipher128BitsRC4_RM:
                        cipherType = IMF_PDFENCRYPTION.IMF_PDFENCRYPTION_RC4_WIN;
                        break;
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.Cipher128AES:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.Cipher256AES:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.Cipher128BitsAES_WM:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.Cipher128BitsAES_RM:
                        cipherType = IMF_PDFENCRYPTION.IMF_PDFENCRYPTION_AES_WIN;
                        break;
                    // PDFA3B and any compatibility not listed above give no encryption, but the
                    // password keys below are still written.
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.PDFA3B:
                    default:
                        cipherType = IMF_PDFENCRYPTION.IMF_PDFENCRYPTION_NONE;
                        break;
                }

                settings["Converters.Text.PDFImageOnText.PDFSecurity.Type"].EnumValue = cipherType;

                settings["Converters.Text.PDFImageOnText.PDFSecurity.OwnerPassword"].StringValue = param.Password;
                // The same password is used as both the owner and the user password.
                settings["Converters.Text.PDFImageOnText.PDFSecurity.UserPassword"].StringValue = param.Password;
            }

            // int.MaxValue means no splitting, so the key is left alone. Any other value, such as
            // 10, becomes the page limit for each output file.
            if (param.PagesPerFile != int.MaxValue) {
                settings["Converters.Text.PDFImageOnText.SplitMaxPages"].IntValue = param.PagesPerFile;
            }

            // A missing document-info value is written as an empty string, so a value left over
            // from an earlier conversion is replaced too.
            settings["Converters.Text.PDFImageOnText.DocAuthor"].StringValue = param?.CsdkParameter?.PDFAuthor ?? string.Empty;
            settings["Converters.Text.PDFImageOnText.DocCreator"].StringValue = param?.CsdkParameter?.PDFCreator ?? string.Empty;
            settings["Converters.Text.PDFImageOnText.DocKeywords"].StringValue = param?.CsdkParameter?.PDFKeywords ?? string.Empty;
            settings["Converters.Text.PDFImageOnText.DocProducer"].StringValue = param?.CsdkParameter?.PDFProducer ?? string.Empty;
            settings["Converters.Text.PDFImageOnText.DocSubject"].StringValue = param?.CsdkParameter?.PDFSubject ?? string.Empty;
            settings["Converters.Text.PDFImageOnText.DocTitle"].StringValue = param?.CsdkParameter?.PDFTitle ?? string.Empty;
        }

        /// <summary>
        /// PDF互換性の設定を行う
        /// </summary>
        /// <param name="settings">OmniPage設定</param>
        /// <param name="param">変換パラメータ</param>
        public static void SetPDFCompatibilityParameter(this SettingCollection settings, ImageFormatConvertParam param) {
            // PDF/A 変換のときは標準のPDF 1.7、またはPDF/A互換が対象
            if (param.OutputFileType == Elravo.Common.Descriptor.Element.FileType.PDFA) {
                // Only PDF/A output is checked. PDF 1.7 and the PDF/A variants are kept, and any
                // other compatibility, such as a cipher setting, is replaced with PDF 1.7. For
                // other output types the requested compatibility is passed through unchanged.
                switch (param.CsdkParameter.PdfCompatibility) {
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.PDF17:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.PDFA1A:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.PDFA_:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.PDFA2A:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.PDFA2B:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.PDFA2U:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.PDFA3A:
                    case Elravo.Common.Descriptor.Element.PDFCompatibility.PDFA3B:
                        break;
                    default:
                        // The parameter is immutable, so a copy is built with an empty password
                        // and PDF 1.7 compatibility. This copy is used only for the compatibility
                        // value written below.
                        var builder = param.ToBuilder();
                        builder.SetPassword(string.Empty);
                        var csdkBuilder = builder.CsdkParameter.ToBuilder();
                        csdkBuilder.SetPdfCompatibility(Elravo.Common.Descriptor.Element.PDFCompatibility.PDF17);
                        builder.SetCsdkParameter(csdkBuilder.Build());
                        param = builder.Build();
                        break;
                }
            }

            // Enum.ToObject converts by underlying number, so each PDFCompatibility value must
            // have the same number as its IMF_PDFCOMPATIBILITY counterpart.
            settings["Converters.Text.PDFImageOnText.Compatibility"].EnumValue = (IMF_PDFCOMPATIBILITY)System.Enum.ToObject(typeof(IMF_PDFCOMPATIBILITY), param.CsdkParameter.PdfCompatibility);
        }

        #endregion

        #region Variety

        /// <summary>
        /// 圧縮率から品質を計算する
        /// </summary>
        /// <param name="compressionLevel">
        /// 圧縮率 0〜100(%指定) 100が一番圧縮して、0でほとんど圧縮しない
        /// </param>
        /// <returns>
        /// 品質 0〜100 100が一番高い品質(非圧縮)
        /// </returns>
        private static int ConvertFromCompressionLevelToQuality(int compressionLevel) {
            int retval;

            // Quality is the inverse of compression, so 25 gives 75 and 0 gives 100.
            retval = 100 - compressionLevel;
            // Only level 100 reaches here. Its result of 0 is raised to 1, so quality never drops
            // to zero.
            if (retval == 0) {
                retval = 1;
            }

            return retval;
        }

        #endregion
    }
}
