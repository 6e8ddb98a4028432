/*
 * Starts the OCR engine and uses it to turn scanned images into recognised PDF or Word files, then
 * handles follow-up PDF work. EnableOCR starts the engine under a shared semaphore, registers
 * licences once and initialises the engine from a folder beside the assembly.
 * ConvertToOCRedFileByCSDK fills a SettingCollection from the caller's parameters and hands it to
 * ConvertByCSDKProc, which builds and converts the engine document. For searchable output the
 * resulting page count goes on to a reconstruction step, and native buffers are freed afterwards.
 * EncryptPDF re-saves finished PDFs under a password, and the remaining helpers prepare page
 * images and decide whether high compression applies.
 */
using Kofax.OmniPageCSDK.ArgTypes;
using Kofax.OmniPageCSDK.Objects;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.WinDesktop.Util;
using static Elravo.Libraries.WinDesktop.Util.OCREngineWrapper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Converter
{
    public partial class ImageConverter : Elravo.Common.Base.ErrorBase, IImageConverter
    {
        /// <summary>OCR が利用可能か否かを取得する</summary>
        public bool IsOCRAvailable { get { return isOCRAvailable; } }

        /// <summary>CSDK エンジンを強制終了する</summary>
        private void CleanupCSDK()
        {
            // This runs on EnableOCR's failure paths, so an error from the forced shutdown is only
            // logged and never replaces the error already being handled.
            try
            {
                Engine.ForceQuit();
            }
            catch (Exception ex)
            {
                // The log write is started without being awaited, so CleanupCSDK stays synchronous
                // and may return before the entry is written.
                _ = LogOutput.LogWriteAsync(LogOutput.Event.Error, "CleanupCSDK failed", LogOutput.TypeCritical, null, LogOutput.oc(ex)).ConfigureAwait(false);
            }
        }

        /// <summary>CSDK を初期化する。</summary>
        /// <returns>結果。成否の boolean</returns>
        [Obsolete("EnableOCR is obsoluted. ICSDKLicenseHandler should be used instead of this.")]
        public async Task<bool> EnableOCR(string licenseFile, string key, string companyName, string productName)
        {
            // Logs its arguments, leaving out the key, and returns true without touching the
            // engine. Real initialisation happens in the private EnableOCR overload, which reads
            // licence data from ICSDKLicenseHandler.
            await LogOutput.LogWriteAsync(LogOutput.Event.Normal, "EnableOCR is called but nothing happend.", LogOutput.TypeMethodTrace, null, new object?[] { licenseFile, companyName, productName, Engine.RECERR }).ConfigureAwait(false);
            return true;
        }

        /// <summary>OCR エンジンを有効化する</summary>
        private async Task<bool> EnableOCR()
        {
            // The whole startup runs on a pool thread, so callers never block on licence or engine
            // calls.
            return await Task.Run(async () =>
            {
                // The semaphore held by CSDKEngineSync lets only one caller at a time check and
                // change the availability state. A caller arriving after a successful start finds
                // IsOCRAvailable true and goes straight to the return.
                await CSDKEngineSync.Semaphore.WaitAsync();
                try
                {
                    if (!IsOCRAvailable)
                    {
                        string? licenseFile = null;
                        string? key = null;
                        string companyName, productName;
                        // Get license key from ICSDKLicenseHandler
                        if (Elravo.Common.DI.RDI.IsRegistered(typeof(Common.Converter.ICSDKLicenseHandler)))
                        {
                            // The licence file path, the key, and the company and product names
                            // all come from the registered handler. The two names are passed to
                            // Engine.Init further down.
                            var licenseHandler = Elravo.Common.DI.RDI.Resolve<Common.Converter.ICSDKLicenseHandler>();
                            licenseFile = licenseHandler.GetLicenseFilePath(); ;
                            key = licenseHandler.GetKey();
                            companyName = licenseHandler.GetCompanyNameString();
                            productName = licenseHandler.GetProductNameString();
                        }
                        else
                        {
                            // Without a registered handler OCR stays off and false is returned at
                            // once. The finally block still releases the semaphore on this early
                            // return.
                            await LogOutput.LogWriteAsync(LogOutput.Event.Warning, "ICSDKLicenseHandler is not registerd. OCR isn't available now.", LogOutput.TypeDebug).ConfigureAwait(false);
                            isOCRAvailable = false;
                            return false;
                        }
                        // Set license key and platform SDK initialization
                        if (!licenseRegistered)
                        {
                            // The key and the Aspose licences are set only while licenseRegistered
                            // is false. After a failed Init, a later call repeats only the Init
                            // step.
                            Engine.SetLicenseKey(licenseFile, key);
                            await LogOutput.LogWriteAsync(LogOutput.Event.Normal, "CSDK SetLicenseKey is called", LogOutput.TypeMethodTrace, null, LogOutput.oc(Engine.RECERR)).ConfigureAwait(false);
                            // A nonzero RECERR counts as failure: the engine is force-quit and the
                            // thrown exception lands in the catch below, which logs it and leaves
                            // OCR unavailable.
                            if (Engine.RECERR != 0)
                            {
                                CleanupCSDK();
                                throw new Exception("CSDK Set LicenseKey is  failed " + Engine.RECERR.ToString());
                            }
                            //Aspose.PDF
                            using (var license = GetEmbeddedFontMemoryStream("Aspose.Total.NET.zip"))
                            {
                                // One embedded resource stream feeds both the PDF and the Imaging
                                // licence.
                                Aspose.Pdf.License licenseAsposePdf = new Aspose.Pdf.License();
                                licenseAsposePdf.SetLicense(license);
                                Aspose.Imaging.License licenseAsposeImaging = new Aspose.Imaging.License();
                                // The stream is rewound so the Imaging licence reads it from the
                                // start, not from where the PDF licence left off.
                                license.Seek(0, SeekOrigin.Begin);
                                licenseAsposeImaging.SetLicense(license);
                            }
                            // This is set only after the key and both licences succeeded. An
                            // exception before this line leaves the flag false, so the next call
                            // retries all three.
                            licenseRegistered = true;
                        }
                        else
                        {
                            await LogOutput.LogWriteAsync(LogOutput.Event.Normal, "CSDK SetLicenseKey is already called", LogOutput.TypeMethodTrace, null, LogOutput.oc(Engine.RECERR)).ConfigureAwait(false);
                        }

                        // Initialize platform SDK
                        var assembly = Assembly.GetExecutingAssembly();
                        // The engine's runtime folder is Converter\lib\CSDK under the executing
                        // assembly's directory, so the engine files must sit there relative to
                        // this library.
                        string CSDKPath = Path.Combine(Path.GetDirectoryName(assembly.Location), @"Converter\lib\CSDK");
                        await LogOutput.LogWriteAsync(LogOutput.Event.Normal, "CSDK Path : " + CSDKPath, LogOutput.TypeMethodTrace).ConfigureAwait(false);
                        Engine.Init(companyName, productName, true, CSDKPath);
                        if (Engine.RECERR != 0)
                        {
                            CleanupCSDK();
                            throw new Exception("CSDK Initialization is failed " + Engine.RECERR.ToString());
                        }
                        // Reached only when Init reported RECERR 0 and any SetLicenseKey call in
                        // this attempt did too.
                        isOCRAvailable = true;
                        await LogOutput.LogWriteAsync(LogOutput.Event.Normal, "OCR is enabled", LogOutput.TypeMethodTrace, null, LogOutput.oc(Engine.RECERR)).ConfigureAwait(false);
                    }
                }
                catch (CSDKException csdkEx)
                {
                    // Engine-specific and general failures end in the same state: OCR marked
                    // unavailable, the engine force-quit, and the error logged with the last
                    // readable RECERR. The method then returns false instead of throwing.
                    isOCRAvailable = false;
                    CleanupCSDK();
                    await LogOutput.LogWriteAsync(LogOutput.Event.Error, "CSDK exception", LogOutput.TypeCritical, null, new object?[] { csdkEx, SafeRecerr() }).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Same handling as the branch above for every other exception, including the
                    // ones thrown after nonzero RECERR checks inside the try.
                    isOCRAvailable = false;
                    CleanupCSDK();
                    await LogOutput.LogWriteAsync(LogOutput.Event.Error, "Exception", LogOutput.TypeCritical, null, new object?[] { ex, SafeRecerr() }).ConfigureAwait(false);
                }
                finally
                {
                    // Released on every path, including the early return when no licence handler
                    // is registered, so a failed attempt never blocks later callers.
                    CSDKEngineSync.Semaphore.Release();
                }

                // The flag's value after the attempt is the result: true after this or an earlier
                // successful start, false after any failure.
                return isOCRAvailable;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Reading Engine.RECERR is wrapped because the read can throw. Null is returned then, so
        /// the error log entry can still be written.
        /// </summary>
        private static Kofax.OmniPageCSDK.ArgTypes.RECERR? SafeRecerr()
        {
            try
            {
                return Engine.RECERR;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// PDF ファイルの暗号化を行う
        /// </summary>
        /// <param name="param">対象となる Image Format Convert Param</param>
        /// <param name="callback">Callback Action</param>
        /// <param name="token">CancellationToken</param>
        /// <returns>暗号化結果</returns>
        internal async Task<ImageConvertResult> EncryptPDF(ImageFormatConvertParam param, List<string> srcPDFFileList, Action<ImageConvertCallbackResult>? callback, CancellationToken token)
        {
            // The result starts as OK and is switched to ConvertFailed by the first file that
            // cannot be encrypted. The loop stops there, so later files are left untouched and
            // FileList holds only the files already done.
            var totalResult = new ImageConvertResult();
            totalResult.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.OK, null);
            totalResult.FileList = new List<string>();
            foreach (var srcPDF in srcPDFFileList)
            {
                // 暗号化に必要なパラメータも引数で指定して暗号化を行う。
                var originalPDFbackup = Path.Combine(Path.GetDirectoryName(srcPDF)!, "P_" + Path.GetFileName(srcPDF));
                // The source is renamed to a P_ copy beside it, e.g. C:\out\a.pdf becomes
                // C:\out\P_a.pdf. The encrypted result is then written back under the original
                // name. If a P_ file of that name already exists, File.Move throws and the
                // exception leaves this method.
                File.Move(srcPDF, originalPDFbackup);
                if (await EncryptPDF(originalPDFbackup, srcPDF, param).ConfigureAwait(false))
                {
                    // The backup is deleted only after success. On failure the P_ file stays
                    // behind as the only copy of the original.
                    File.Delete(originalPDFbackup);
                    totalResult.FileList.Add(srcPDF);
                }
                else
                {
                    totalResult.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.ConvertFailed, "Encryption by Aspose is failed.");
                }
                // Stops at the first failed file, as described for the result above.
                if (totalResult.ErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.OK) { break; }
            }
            return totalResult;
        }

        internal async Task<bool> EncryptPDF(string srcPDFFilePath, string destPDFFilePath, ImageFormatConvertParam param)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Method, "EncryptPDF", LogOutput.TypeMethodTrace, null, new object?[] { srcPDFFilePath, destPDFFilePath }).ConfigureAwait(false);
            // 暗号化されたPDF のダウンロードが暗号化パスワードで再度暗号化できない不具合が見つかったので、Exceptionをどうにかハンドリングする。
            try
            {
                // Opening without a password fails for a PDF that is already protected; that case
                // goes to the InvalidPasswordException branch below.
                using (var document = new Aspose.Pdf.Document(srcPDFFilePath))
                {
                    // configure encryption options
                    document.Encrypt(param.Password, param.Password, 0, Aspose.Pdf.CryptoAlgorithm.AESx256);
                    // update data
                    var info = new Aspose.Pdf.DocumentInfo(document);
                    // Creation and modification dates are the same moment. The time zone is the
                    // local BaseUtcOffset, which leaves out any daylight-saving adjustment.
                    info.CreationDate = DateTime.Now; info.ModDate = info.CreationDate; info.CreationTimeZone = TimeZoneInfo.Local.BaseUtcOffset;
                    // Missing CSDK parameters give empty metadata strings rather than nulls, and
                    // the same holds for title, subject and keywords.
                    info.Author = param.CsdkParameter?.PDFAuthor ?? string.Empty;
                    info.Title = param.CsdkParameter?.PDFTitle ?? string.Empty;
                    info.Subject = param.CsdkParameter?.PDFSubject ?? string.Empty;
                    info.Keywords = param.CsdkParameter?.PDFKeywords ?? string.Empty;
                    // The document is saved to destPDFFilePath, a different path from the source
                    // it was opened from.
                    document.Save(destPDFFilePath);
                }
            }
            catch (Aspose.Pdf.InvalidPasswordException ex)
            {
                // An already protected source is copied through unchanged and counted as success.
                // The list overload then deletes the backup and lists the file even though no new
                // password was applied here.
                await LogOutput.LogWriteAsync(LogOutput.Event.Error, "PDF is already encripted", LogOutput.TypeCritical, null, new object?[] { srcPDFFilePath, destPDFFilePath, param, ex }).ConfigureAwait(false);
                // The destination is normally absent because the list overload moved the file to
                // its P_ name first. File.Copy without overwrite would otherwise throw, and that
                // exception would leave this method.
                File.Copy(srcPDFFilePath, destPDFFilePath);
                return true;
            }
            catch (Exception ex)
            {
                // Any other error returns false, which the list overload turns into ConvertFailed
                // with no further files processed.
                await LogOutput.LogWriteAsync(LogOutput.Event.Error, "PDF encription is failed", LogOutput.TypeCritical, null, new object?[] { srcPDFFilePath, destPDFFilePath, param, ex }).ConfigureAwait(false);
                return false;
            }
            return true;
        }

        /// <summary>CSDK を使って PDF および Word 形式のファイルを作成する</summary>
        /// <param name="param">Image Format Convert Param</param>
        /// <param name="callback">Callback Action</param>
        /// <param name="token">Cancellation Token</param>
        /// <returns>Image Convert 結果</returns>
        private async Task<ImageConvertResult> ConvertToOCRedFileByCSDK(ImageFormatConvertParam param, Action<ImageConvertCallbackResult>? callback, CancellationToken token)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Method, "ConvertToOCRedFileByCSDK", LogOutput.TypeMethodTrace, null, new object?[] { param, callback, token }).ConfigureAwait(false);
            // The first valid image supplies both the date used by the file name rule and the base
            // name of the engine work file.
            var firstValidImageFilePath = GetFirstValidImageFilePath(param);
            var dateTime = GetFirstFileCreationOrScannedDate(param, firstValidImageFilePath);
            var result = new ImageConvertResult() { ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.OK, null) };
            result.FileList = new List<string>();
            // The engine writes the document to the caller's folder under the caller's name rule.
            result.Output = Path.Combine(param.OutputDirectory, Elravo.Libraries.Common.Util.FileNameUtility.CreateFileName(param.OutputFileNameRule, param.OutputDirectory, dateTime, 0, param.ShouldOverwrite,
                param.ScanTotalCountForMacro, param.ShouldCreatePrefolder, param.InputFilesList?.FirstOrDefault()?.Metadata, param.SavedFileListList.ToList()));
            // The work file is the first image's base name with an .opd extension in the temp
            // folder, e.g. scan001.tif gives scan001.opd there.
            var fileBody = Path.GetFileNameWithoutExtension(firstValidImageFilePath);
            var tempOPDfile = Path.Combine(Path.GetTempPath(), fileBody + ".opd");

            // Cancellation is checked once before any engine work starts. ConvertByCSDKProc checks
            // again after each page.
            token.ThrowIfCancellationRequested();

            // All engine setup and conversion run on a pool thread. Exceptions thrown inside reach
            // the caller through this await, after the finally block has freed native buffers.
            await Task.Run(async () =>
            {
                var tmpFileList = new List<string>();
                // Holds the searchable-PDF mode and the native pointers created for it. It is
                // declared outside the try so the finally block can free whatever was allocated,
                // even on failure.
                var asposeRecPdf = new AsposeRecPdf();
                try
                {
                    // Settings preparation.
                    SettingCollection settings = new SettingCollection();
                    settings.OutputFormats.Current = KFXFileFormats.kPDFDescriptor;

                    // Change settings
                    NativeMethods.SKEWINFO skewInfo = new NativeMethods.SKEWINFO();
                    // The skew, dropout, enhancement, rotation, column exclusion, zoning and page
                    // reconstruction structures are filled first. They are written into the
                    // settings only after the OS branch below picks which table writers to use.
                    skewInfo.wType = param.CsdkParameter.SkewType;
                    // Numeric parameters are cast to the struct field types, which truncates
                    // fractions and wraps values that do not fit.
                    skewInfo.wSkewMaxValue = (short)param.CsdkParameter.SkewDegree;
                    NativeMethods.DROPOUTINFO dropoutInfo = new();
                    dropoutInfo.wType = param.CsdkParameter.DropoutType;
                    dropoutInfo.wThreshold = (ushort)param.CsdkParameter.DropoutThreshold;
                    dropoutInfo.wWidth = (ushort)param.CsdkParameter.DropoutWidth;
                    // lSize is set to the marshalled struct size. bEnable is then overwritten from
                    // QualityEnhance, so the initialiser's 0 lasts only until that line.
                    NativeMethods.IMAGEENHANCEMENT imageEnhacement = new() { bEnable = 0 };
                    imageEnhacement.lSize = Marshal.SizeOf(typeof(NativeMethods.IMAGEENHANCEMENT));
                    imageEnhacement.dwProcFlags = 1;
                    imageEnhacement.bEnable = System.Convert.ToByte(param.CsdkParameter.QualityEnhance);
                    NativeMethods.ROTATEINFO rotateInfo = new NativeMethods.ROTATEINFO();
                    rotateInfo.wType = param.CsdkParameter.RotationType;
                    NativeMethods.EXCLUSIONINFO exclusionInfo = new();
                    exclusionInfo.wType = param.CsdkParameter.ColumnType;
                    NativeMethods.ZONEINFO zoneInfo = new();
                    zoneInfo.wZoningType = param.CsdkParameter.ZoningType;
                    NativeMethods.MAINDOCMODE mainDocMode = new();
                    mainDocMode.wFormat = param.CsdkParameter.PageReconstruction;
                    mainDocMode.wColumnCount = (ushort)param.CsdkParameter.ColumnCount;
                    var os = System.Environment.OSVersion;
                    // Windows 10 and later use the first set of table writers, which also carry
                    // the hyphenation extension and the searchable-PDF mode. Older versions use
                    // the writers ending in 2 and never configure the searchable-PDF mode here.
                    if (os.Version >= new Version("10.0"))
                    {
                        NativeMethods.MAINDOCMODEEX mainDocModeExt = new NativeMethods.MAINDOCMODEEX();
                        mainDocModeExt.wHyphenType = param.CsdkParameter.Hyphenation;
                        NativeMethods.MAINDOCMODE_DATA mainDocMode_Data = new NativeMethods.MAINDOCMODE_DATA();
                        // Both halves of the page reconstruction data are copied into CoTaskMem
                        // blocks so a single MAINDOCMODE_DATA can point to them. The copies are
                        // taken now, so later changes to the managed structs do not reach them.
                        mainDocMode_Data.lpMainDocMode = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(NativeMethods.MAINDOCMODE)));
                        Marshal.StructureToPtr(mainDocMode, mainDocMode_Data.lpMainDocMode, false);
                        mainDocMode_Data.lpMainDocModeExt = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(NativeMethods.MAINDOCMODEEX)));
                        Marshal.StructureToPtr(mainDocModeExt, mainDocMode_Data.lpMainDocModeExt, false);
                        skewInfo.SetSkewInfoToOPTTable(settings);
                        dropoutInfo.SetDropoutInfoToOPTTable(settings);
                        imageEnhacement.SetImageEnhacementInfoToOPTTable(settings);
                        rotateInfo.SetRotateInfoToOPTTable(settings);
                        exclusionInfo.SetExclusionInfoToOPTTable(settings);
                        zoneInfo.SetZoneInfoToOPTTable(settings);
                        // Page reconstruction is written only for a nonzero format. With wFormat 0
                        // the option is left as the settings already had it.
                        if (mainDocMode.wFormat != 0)
                        {
                            mainDocMode_Data.SetMainDocModeDataToOPTTable(settings);
                        }
                        // The caller's language key is mapped to the engine's language string
                        // through Const.CSDKLanguageDictionary.
                        settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_Language.ToString()].StringValue = Const.CSDKLanguageDictionary[param.CsdkParameter.Language];

                        // For Searchable PDF.
                        if (param.CsdkParameter.IsSearchable)
                        {
                            // Language and punctuation options are stored on the same object whose
                            // RecPDFMode, Address and PDFTags go to the table writer below and are
                            // freed in the finally block.
                            asposeRecPdf.Language = param.CsdkParameter.Language;
                            asposeRecPdf.Ellipsis = param.CsdkParameter.Ellipsis;
                            asposeRecPdf.QuoteForward = param.CsdkParameter.QuoteForward;
                            asposeRecPdf.Quote = param.CsdkParameter.Quote;
                            asposeRecPdf.Apostroph = param.CsdkParameter.Apostroph;
                            // The RECPDFMODE passed in carries its own size, turns the text layer
                            // on, and takes picture condensation from the caller.
                            NativeMethods.SetRecPDFModeToOPTTable(settings, asposeRecPdf.RecPDFMode, new NativeMethods.RECPDFMODE { lSize = Marshal.SizeOf<NativeMethods.RECPDFMODE>(), bShowTextLayer = 1, wPictureCondensationType = param.CsdkParameter.PicturesCondensation, }, asposeRecPdf.Address, asposeRecPdf.PDFTags, token);
                        }
                    }
                    else
                    {
                        // On pre-10 systems the same structures go through the second writer set,
                        // and page reconstruction uses the plain MAINDOCMODE without the
                        // extension.
                        skewInfo.SetSkewInfoToOPTTable2(settings);
                        dropoutInfo.SetDropoutInfoToOPTTable2(settings);
                        imageEnhacement.SetImageEnhacementInfoToOPTTable2(settings);
                        rotateInfo.SetRotateInfoToOPTTable2(settings);
                        exclusionInfo.SetExclusionInfoToOPTTable2(settings);
                        zoneInfo.SetZoneInfoToOPTTable2(settings);
                        if (mainDocMode.wFormat != 0)
                        {
                            mainDocMode.SetMainDocModeToOPTTable2(settings);
                        }
                        settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_Language.ToString()].StringValue = Const.CSDKLanguageDictionary[param.CsdkParameter.Language];
                    }

                    // Set following param to Common Settings
                    settings.OutputFormats.Current = KFXFileFormats.kPDFDescriptor;
                    // These image resolutions can be replaced further down when
                    // IsResolutionSpecified is false and a nonzero TIFF resolution is known.
                    settings[StandardOutputFormatOptions.OutputFormatOption_ImagesResolutionX.ToString()].IntValue = (int)param.CsdkParameter.ImagesResolutionX;
                    settings[StandardOutputFormatOptions.OutputFormatOption_ImagesResolutionY.ToString()].IntValue = (int)param.CsdkParameter.ImagesResolutionY;
                    // Booleans become 1 or 0 through Convert.ToInt32.
                    settings[StandardOutputFormatOptions.OutputFormatOption_FaxTryReconstructHalftone.ToString()].IntValue = System.Convert.ToInt32(param.CsdkParameter.IsFaxTryReconstructHalftone);

                    // If the user does NOT want to OCR, use fast mode, ignore graphics and do not decompose tables.
                    if (param.CsdkParameter.IsSearchable == false)
                    {
                        // Non-searchable output skips table detection and does not keep pictures.
                        settings[StandardOutputFormatOptions.OutputFormatOption_DetectTables.ToString()].IntValue = 0;
                        settings[RTFOutputFormatOptions.RTFOutputFormatOption_RetainPictures.ToString()].IntValue = 0;
                    }
                    // 必ず assign するように変更 & 範囲をチェックしない
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_LowResolution.ToString()].IntValue = (int)param.CsdkParameter.RecognitionMode;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_LowResolution.ToString()].Enabled = OPTENABLED.OPT_ENABLED;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_SplitCJKCharacters.ToString()].Enabled = OPTENABLED.OPT_ENABLED;

                    // Both brightness bounds must lie between 0 and 255. For example, Min -1 or
                    // Max 256 throws here before anything is converted, and the finally block
                    // still runs.
                    if (param.CsdkParameter.BrightnessThresholdMin < 0 || param.CsdkParameter.BrightnessThresholdMin > 255
                        || param.CsdkParameter.BrightnessThresholdMax < 0 || param.CsdkParameter.BrightnessThresholdMax > 255)
                    {
                        throw new Exception("Brightness threshold is out of range. (0~255)");
                    }
                    settings[StandardMainOptions.MainOption_HighThreshold.ToString()].IntValue = (int)param.CsdkParameter.BrightnessThresholdMax;
                    settings[StandardMainOptions.MainOption_LowThreshold.ToString()].IntValue = (int)param.CsdkParameter.BrightnessThresholdMin;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_MinimalConfidence.ToString()].IntValue = param.CsdkParameter.MinConfidence;
                    // The reject threshold for printed-only characters is fixed at 20 whatever the
                    // caller passes.
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_OnlyPrintedCharactersRejectThreshold.ToString()].IntValue = 20;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_MinCharHeight.ToString()].IntValue = (int)param.CsdkParameter.MinCharHight;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_CompoundWordsHandling.ToString()].IntValue = param.CsdkParameter.CompoundedWordsHandling;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_SymbolConfidenceThreshold.ToString()].IntValue = param.CsdkParameter.SymbolConfidenceThreshold;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_LineWidthThreshold.ToString()].IntValue = (int)param.CsdkParameter.LineWidthThreshold;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_LinesNumberThreshold.ToString()].IntValue = (int)param.CsdkParameter.LinesNumberThreshold;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_HeightContrast.ToString()].IntValue = (int)param.CsdkParameter.HighContrast;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_WidthContrast.ToString()].IntValue = (int)param.CsdkParameter.WideContrast;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_CodeCharactersNumberThreshold.ToString()].IntValue = param.CsdkParameter.CodeCharacterThreshold;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_CodeCharactersPercentThreshold.ToString()].IntValue = param.CsdkParameter.CodeCharacterPercentThreshold;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_HorizontalAbberrationConstant.ToString()].IntValue = param.CsdkParameter.HorizontalDistortion;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_VerticalAbberrationConstant.ToString()].IntValue = param.CsdkParameter.VerticalDistortion;

                    // OMR recognition is always enabled as an option; its value is 1 or 0 from
                    // IsBubbleRecognition.
                    settings.RecognitionOptions[RecOptionDictionary.RecognitionOption_EnableOMRReco.ToString()].Enabled = OPTENABLED.OPT_ENABLED;
                    settings.RecognitionOptions[RecOptionDictionary.RecognitionOption_EnableOMRReco.ToString()].IntValue = System.Convert.ToInt32(param.CsdkParameter.IsBubbleRecognition);

                    // Serif mode is enabled before its value is set, the same order as for OMR
                    // above.
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_SerifMode.ToString()].Enabled = OPTENABLED.OPT_ENABLED;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_SerifMode.ToString()].IntValue = (int)param.CsdkParameter.FontProcessingMode;
                    settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_Orientation.ToString()].IntValue = param.CsdkParameter.CharRecognition;

                    // bUseNativePDFData is read from the mode held by asposeRecPdf. When it is
                    // nonzero, letter-case confidence is set to 0 and, further down, PDF pictures
                    // are not written as bits.
                    if (asposeRecPdf.RecPDFMode.bUseNativePDFData != 0)
                    {
                        settings.RecognitionOptions[StandardRecognitionOptions.RecognitionOption_ConfidenceLetterCase.ToString()].IntValue = 0;
                    }

                    // Tiling is only ever switched on here; a false TilingMode leaves the option
                    // as it was.
                    if (param.CsdkParameter.TilingMode)
                    {
                        settings.PreprocessingOptions[StandardPreprocessingOptions.PreprocessingOption_TilingMode.ToString()].IntValue = 1;
                    }
                    // For Searchable PDF (Format Reconstruction)
                    if (asposeRecPdf.RecPDFMode.bUseNativePDFData != 0)
                    {
                        settings[StandardOutputFormatOptions.OutputFormatOption_PDFPictureAsBits.ToString()].IntValue = 0;
                    }

                    // Cropping control for searchable PDF.
                    NativeMethods.TILE12APPLYINGAREA recPdfCropping = new();
                    // Values 0 and 1 apply by percentage with bApplyByCoordinates 1. Case 0 stores
                    // PictureCondensationCoveredArea itself, which is 0 in that case, while case 1
                    // takes PictureCondensationCoveredAreaP. Any other value leaves the struct at
                    // its defaults.
                    switch (param.CsdkParameter.PictureCondensationCoveredArea)
                    {
                        case 0: // Report entire documents.
                            {
                                recPdfCropping.bApplyByCoordinates = 1;
                                recPdfCropping.wPercentSurface = (ushort)param.CsdkParameter.PictureCondensationCoveredArea;
                                break;
                            }
                        case 1: // Report the designated area only, by Percentage.
                            {
                                recPdfCropping.bApplyByCoordinates = 1;
                                recPdfCropping.wPercentSurface = (ushort)param.CsdkParameter.PictureCondensationCoveredAreaP;
                                break;
                            }
                        case 2: // Report the designated area only, by Coordinate.
                            {
                                recPdfCropping.bApplyByCoordinates = 2;
                                // Each edge converts a size to pixels as resolution times size
                                // divided by 2.54, truncated to ushort. For example, resolution
                                // 300 and size 5 give 1500 / 2.54 ≈ 590.55, stored as 590. Bottom
                                // and top use the Y resolution, left and right the X resolution,
                                // and an edge whose flag is not true stays 0.
                                recPdfCropping.wBottom = ((param.CsdkParameter.HasPictureSizeB == true) ?
                                    (ushort)((((double)(param.CsdkParameter.TiffResolutionY * param.CsdkParameter.PictureSizeB) / 2.54))) : (ushort)0);
                                recPdfCropping.wLeft = ((param.CsdkParameter.HasPictureSizeL == true) ?
                                    (ushort)(((double)(param.CsdkParameter.TiffResolutionX * param.CsdkParameter.PictureSizeL) / 2.54)) : (ushort)0);
                                recPdfCropping.wRight = ((param.CsdkParameter.HasPictureSizeR == true) ?
                                    (ushort)(((double)(param.CsdkParameter.TiffResolutionX * param.CsdkParameter.PictureSizeR) / 2.54)) : (ushort)0);
                                recPdfCropping.wTop = ((param.CsdkParameter.HasPictureSizeT == true) ?
                                    (ushort)(((double)(param.CsdkParameter.TiffResolutionY * param.CsdkParameter.PictureSizeT) / 2.54)) : (ushort)0);
                                break;
                            }
                    }
                    // The cropping struct is copied into an unmanaged block and only the pointer
                    // goes into the settings, so later changes to recPdfCropping have no effect.
                    IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMethods.TILE12APPLYINGAREA)));
                    Marshal.StructureToPtr(recPdfCropping, p, false);
                    settings[StandardPreprocessingOptions.PreprocessingOption_PDFTilesApplyingArea.ToString()].PointerValue = p;

                    NativeMethods.SetPageProcessControlToOPTTable(settings);

                    // Set specified resolution. (NOT default settings)
                    if (param.CsdkParameter.IsResolutionSpecified == true)
                    {
                        // A specified resolution of 1.0 or less is ignored, and
                        // PreferredResolution keeps whatever value it had.
                        if (param.CsdkParameter.Resolution > 1.0)
                        {
                            settings[StandardMainOptions.MainOption_PreferredResolution.ToString()].IntValue = (int)param.CsdkParameter.Resolution;
                        }
                    }
                    else
                    {
                        // Without a specified resolution, the preferred resolution is 0. A nonzero
                        // TIFF resolution then replaces the image resolution set from
                        // ImagesResolutionX and ImagesResolutionY earlier.
                        settings[StandardMainOptions.MainOption_PreferredResolution.ToString()].IntValue = 0;
                        if (param.CsdkParameter.TiffResolutionX != 0) { settings[StandardOutputFormatOptions.OutputFormatOption_ImagesResolutionX.ToString()].IntValue = (int)param.CsdkParameter.TiffResolutionX; }
                        if (param.CsdkParameter.TiffResolutionY != 0) { settings[StandardOutputFormatOptions.OutputFormatOption_ImagesResolutionY.ToString()].IntValue = (int)param.CsdkParameter.TiffResolutionY; }
                    }
                    // Set Color mode.
                    settings[StandardOutputFormatOptions.OutputFormatOption_ColorMode.ToString()].IntValue = (int)param.CsdkParameter.ColorMode;

                    // Execute
                    try
                    {
                        // ConvertByCSDKProc returns the number of pages it inserted, and that
                        // count is what the reconstruction step receives.
                        var documentPages = await ConvertByCSDKProc(settings, param, result.Output, tempOPDfile, tmpFileList, callback, token).ConfigureAwait(false);
                        if (param.CsdkParameter.IsSearchable == true)
                        {
                            // Do PDF Format Reconstruction and create file.
                            try
                            {
                                // For searchable output the result comes entirely from
                                // CreatePdfFile and replaces the object built above.
                                result = asposeRecPdf.CreatePdfFile(settings.RecognitionOptions, documentPages, result.Output, param, callback, token);
                            }
                            catch (ElravoCoreException ex)
                            {
                                // A core exception whose exception code equals DESCRIPTORINUSE is
                                // reported as a locked output file. Any other becomes a general
                                // failure carrying RECERR, with the original as its inner
                                // exception.
                                if ((System.Runtime.InteropServices.Marshal.GetExceptionCode() == NativeMethods.DESCRIPTORINUSE))
                                {
                                    throw new Exception("OCR result(PDF) file is locked by other program.");
                                }
                                throw new Exception("CSDK operation is failed (Reconstruction). " + Engine.RECERR.ToString(), ex);
                            }
                        }
                        else
                        {
                            // Non-searchable output is complete once Convert has written it, so
                            // success is set directly.
                            result.Successful = true;
                            result.ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.OK, null);
                        }
                    }
                    catch
                    {
                        throw;
                    }
                }
                finally
                {
                    // 旧 DoDependableMemoryFree と OCRInit.UnInit
                    #region memory free
                    try
                    {
                        // Free Pointers and UnInit
                        // PDF Tags
                        if (asposeRecPdf.PDFTags != null)
                        {
                            // Each tag pointer is freed and the list is set to null, so a second
                            // pass cannot free them again.
                            foreach (var tag in asposeRecPdf.PDFTags)
                            {
                                Marshal.FreeHGlobal(tag);
                            }
                            asposeRecPdf.PDFTags = null;
                        }
                        // PDF Addresses
                        if (asposeRecPdf.Address.lpszTitle != IntPtr.Zero || asposeRecPdf.Address.lpszAuthor != IntPtr.Zero || asposeRecPdf.Address.lpszSubject != IntPtr.Zero || asposeRecPdf.Address.lpszKeywords != IntPtr.Zero || asposeRecPdf.Address.lpszProducer != IntPtr.Zero || asposeRecPdf.Address.lpszCreator != IntPtr.Zero)
                        {
                            // All six strings are freed once any of them is set.
                            // Marshal.FreeHGlobal does nothing for IntPtr.Zero, so unset ones are
                            // harmless, and zeroing afterwards prevents a second free.
                            Marshal.FreeHGlobal(asposeRecPdf.Address.lpszTitle);
                            Marshal.FreeHGlobal(asposeRecPdf.Address.lpszAuthor);
                            Marshal.FreeHGlobal(asposeRecPdf.Address.lpszSubject);
                            Marshal.FreeHGlobal(asposeRecPdf.Address.lpszKeywords);
                            Marshal.FreeHGlobal(asposeRecPdf.Address.lpszProducer);
                            Marshal.FreeHGlobal(asposeRecPdf.Address.lpszCreator);
                            asposeRecPdf.Address.lpszTitle = IntPtr.Zero;
                            asposeRecPdf.Address.lpszAuthor = IntPtr.Zero;
                            asposeRecPdf.Address.lpszSubject = IntPtr.Zero;
                            asposeRecPdf.Address.lpszKeywords = IntPtr.Zero;
                            asposeRecPdf.Address.lpszProducer = IntPtr.Zero;
                            asposeRecPdf.Address.lpszCreator = IntPtr.Zero;
                        }
                        // RecPDF Mode
                        if (asposeRecPdf.RecPDFMode.hFileMap != IntPtr.Zero)
                        {
                            // Each RecPDFMode pointer is freed only when set and then zeroed; the
                            // same pattern repeats for every map and string buffer below.
                            Marshal.FreeHGlobal(asposeRecPdf.RecPDFMode.hFileMap);
                            asposeRecPdf.RecPDFMode.hFileMap = IntPtr.Zero;
                        }
                        if (asposeRecPdf.RecPDFMode.hObjectMap != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(asposeRecPdf.RecPDFMode.hObjectMap);
                            asposeRecPdf.RecPDFMode.hObjectMap = IntPtr.Zero;
                        }
                        if (asposeRecPdf.RecPDFMode.hStringToUnicodeMap != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(asposeRecPdf.RecPDFMode.hStringToUnicodeMap);
                            asposeRecPdf.RecPDFMode.hStringToUnicodeMap = IntPtr.Zero;
                        }
                        if (asposeRecPdf.RecPDFMode.hStringToTagMap != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(asposeRecPdf.RecPDFMode.hStringToTagMap);
                            asposeRecPdf.RecPDFMode.hStringToTagMap = IntPtr.Zero;
                        }
                        if (asposeRecPdf.RecPDFMode.hNativePDFMap != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(asposeRecPdf.RecPDFMode.hNativePDFMap);
                            asposeRecPdf.RecPDFMode.hNativePDFMap = IntPtr.Zero;
                        }
                        if (asposeRecPdf.RecPDFMode.lpszApostrophString != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(asposeRecPdf.RecPDFMode.lpszApostrophString);
                            asposeRecPdf.RecPDFMode.lpszApostrophString = IntPtr.Zero;
                        }
                        if (asposeRecPdf.RecPDFMode.lpszQuoteLeftString != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(asposeRecPdf.RecPDFMode.lpszQuoteLeftString);
                            asposeRecPdf.RecPDFMode.lpszQuoteLeftString = IntPtr.Zero;
                        }
                        if (asposeRecPdf.RecPDFMode.lpszQuoteRighString != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(asposeRecPdf.RecPDFMode.lpszQuoteRighString);
                            asposeRecPdf.RecPDFMode.lpszQuoteRighString = IntPtr.Zero;
                        }
                        if (asposeRecPdf.RecPDFMode.lpszEllipsisString != IntPtr.Zero)
                        {
                            Marshal.FreeHGlobal(asposeRecPdf.RecPDFMode.lpszEllipsisString);
                            asposeRecPdf.RecPDFMode.lpszEllipsisString = IntPtr.Zero;
                        }
                        // This runs last in the finally block, after the buffers are freed. If it
                        // throws, that exception leaves the method in place of any exception from
                        // the conversion above.
                        OCREngineWrapper.GetInstance.CheckErrorCodeAfterAll();
                    }
                    catch
                    {
                        throw;
                    }
                    #endregion
                }
            }).ConfigureAwait(false);
            // Reached only when the task finished without throwing; failures skip this
            // end-of-method log entry.
            await LogOutput.LogWriteAsync(LogOutput.Event.MethodEnd, "ConvertToOCRedFileByCSDK", LogOutput.TypeMethodTrace, null, new object?[] { param, callback, token }).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// OCR を含む PDF ファイル / Word ファイル作成処理の本体
        /// </summary>
        /// <param name="settings">SettingCollection</param>
        /// <param name="param">Image Probert Format Convert Param</param>
        /// <param name="output">文書ファイル出力フォルダ</param>
        /// <param name="tempOPDfile">OCR Work File</param>
        /// <param name="tmpFileList">一時ファイル格納リスト</param>
        /// <param name="callback">進捗コールバック</param>
        /// <param name="token">Cancellation Token</param>
        /// <returns>処理件数</returns>
        private async Task<int> ConvertByCSDKProc(SettingCollection settings, ImageFormatConvertParam param, string output, string tempOPDfile, List<string> tmpFileList, Action<ImageConvertCallbackResult>? callback, CancellationToken token)
        {
            var documentPages = 0;
            // The work document is created fresh at tempOPDfile with the shared settings. Leaving
            // the using block closes it after conversion, or on any exception or cancellation.
            using (Document doc = new Document(tempOPDfile, Kofax.OmniPageCSDK.ArgTypes.DOCOPENMODE.DOCOPENMODE_NEW, settings))
            {
                // Blank entries are skipped, so they never take a page number.
                foreach (InputFileInfo inputFileInfo in param.InputFilesList.Where(ifi => !ifi.IsBlank))
                {
                    var rotatedFilePath = inputFileInfo.FilePath;
                    // Rotated inputs are turned with System.Drawing and saved as tmp plus the file
                    // name in the temp folder. The path is added to tmpFileList, and the engine
                    // then reads that copy instead of the original.
                    if (inputFileInfo.RotageDegree != InputFileInfo.Types.RotateDegree.RotateDegree0)
                    {
                        using (var targetImage = System.Drawing.Image.FromFile(inputFileInfo.FilePath))
                        {
                            rotatedFilePath = Path.Combine(Path.GetTempPath(), "tmp" + Path.GetFileName(inputFileInfo.FilePath));
                            tmpFileList.Add(rotatedFilePath);
                            // rotateDictionary supplies the RotateFlipType for the input's
                            // rotation degree.
                            targetImage.RotateFlip(rotateDictionary[inputFileInfo.RotageDegree]);
                            targetImage.Save(rotatedFilePath);
                        }
                        await LogOutput.LogWriteAsync(LogOutput.Event.Normal, "Done image rotate", LogOutput.TypeMethodTrace, null, LogOutput.oc(inputFileInfo)).ConfigureAwait(false);
                    }
                    // 画像ファイルを読み込む
                    using (ImageFile imagefile = new ImageFile(rotatedFilePath, Kofax.OmniPageCSDK.ArgTypes.FILEOPENMODE.FILEOPENMODE_READONLY, Kofax.OmniPageCSDK.ArgTypes.IMF_FORMAT.FF_BMP, settings))
                    {
                        // Every page of a multi-page image becomes its own engine page, numbered
                        // consecutively across all input files.
                        for (var pageNum = 0; pageNum < imagefile.PageCount; pageNum++)
                        {
                            await LogOutput.LogWriteAsync(LogOutput.Event.Normal, "Now converting", LogOutput.TypeMethodTrace, null, new object?[] { imagefile, pageNum }).ConfigureAwait(false);
                            // ページを作成する
                            using (Page page = new Page(imagefile, pageNum, settings, false))
                            {
                                // プリプロセス
                                page.Preprocess();
                                // OCR
                                if (param.CsdkParameter.IsSearchable)
                                {
                                    // Recognition runs only for searchable output; otherwise pages
                                    // are only preprocessed before insertion.
                                    page.Recognize();
                                }
                                // ドキュメントに挿入する
                                doc.InsertPage(page, documentPages++);
                            }
                            // CurPage is the running count of inserted pages, while TotalPage is
                            // param.InputFilesCount rather than a page total gathered here.
                            callback?.Invoke(new ImageConvertCallbackResult { CurPage = documentPages, TotalPage = param.InputFilesCount, FilePath = string.Empty });
                            // Cancellation after any page stops the loop. The using blocks dispose
                            // the page, image and document on the way out, and Convert is never
                            // reached.
                            token.ThrowIfCancellationRequested();
                        }
                    }
                }

                // Convert the document
                token.ThrowIfCancellationRequested();
                try
                {
                    // Convert writes the final file to the output path in the format chosen in the
                    // settings.
                    doc.Convert(output);
                }
                catch (CSDKException cSDKException)
                {
                    // For this error code, an output path longer than 259 characters or a folder
                    // longer than 247 is reported as a too-long path. Shorter paths fall through
                    // to the next check.
                    if ((int)cSDKException.Code == -2147171315)
                    {
                        if (output.Length > 259 || System.IO.Path.GetDirectoryName(output).Length > 247)
                        {
                            throw new ElravoCoreException(cSDKException, ElravoCoreErrorCode.FileConvertFailed, "CSDK operation is failed [ Output path is too long. ]");
                        }
                    }
                    // Kofax サポートへの問い合わせ結果を元に、ニューズレターのような場合には出力が出来ないためエラーとしない
                    if (param.OutputFileType != Elravo.Common.Descriptor.Element.FileType.Docx || ((SettingNode)settings)[settings.OutputFormats.Current + ".OutputMode"].IntValue != 0 || (int)cSDKException.Code != -2147165676)
                    {
                        // The error is swallowed only when all three hold: Word output, an
                        // OutputMode of 0 for the current format, and this specific code. In that
                        // case the method still returns the page count.
                        throw;
                    }
                }
            }
            // The count of inserted pages, which the caller passes on to the reconstruction step.
            return documentPages;
        }

        internal void DoPostActionForPDFConvert()
        {
            // Delegates entirely to the LimitedSequentialPDFImageConverter singleton.
            Elravo.Libraries.WinDesktop.Converter.LimitedSequentialPDFImageConverter.GetInstance().DoPostAction();
        }

        internal static bool IsCheckHighCompModeAvailable(float dpix, float dpiy)
        {
            // Both values are rounded up before the check, e.g. 299.2 becomes 300 and passes,
            // while 300.4 becomes 301 and fails.
            return IsCheckHighCompModeAvailable((uint)Math.Ceiling(dpix), (uint)Math.Ceiling(dpiy));
        }

        /* Check if High Compression is Available under CheckHighCompMode=BestEffort or Force
         * Condition
         * - DPI = 300
         */
        internal static bool IsCheckHighCompModeAvailable(uint dpiX, uint dpiY)
        {
            bool isHighCompAvailable = false;
            // High compression is allowed only at exactly 300 by 300 DPI; for example, 300 by 600
            // or 200 by 200 returns false.
            if (dpiX == 300 && dpiY == 300)
            {
                isHighCompAvailable = true;
            }
            else
            {
                isHighCompAvailable = false;
            }
            return isHighCompAvailable;
        }

        internal static bool IsCheckHighCompModeAvailable(FileImage image)
        {
            // Uses the resolution stored in the image's file info rather than a DPI passed by the
            // caller.
            var imageFileInfo = image.ImageInfo.GetImageFileInfo();
            return IsCheckHighCompModeAvailable(imageFileInfo.dwResoX, imageFileInfo.dwResoY);
        }

        /// <summary>
        /// Returns a FileImage whose Path is the file to embed and whose ImageInfo describes that
        /// file. The path is either the original input or a tmp-prefixed copy in the temp folder,
        /// and the input's Metadata is carried across unchanged.
        /// </summary>
        private FileImage RotateAndCompressImageForPDF(InputFileInfo inputFileInfo, bool useHighCompression, int compressionLevel)
        {
            // 指定された DPI はあてにならないので、画像ファイルから直接読み込む。
            string imgFilePath;
            ImageInfo imgInfo;
            // 白黒かつ、0度以外の回転であればAspose.Imagingを使用して回転圧縮を行う。
            if (asposeRotateDictionary.ContainsKey(inputFileInfo.RotageDegree) && inputFileInfo.RotageDegree != InputFileInfo.Types.RotateDegree.RotateDegree0 && inputFileInfo.ColorDepth == 1)
            {
                using (var clsImage = (Aspose.Imaging.FileFormats.Tiff.TiffImage)Aspose.Imaging.Image.Load(inputFileInfo.FilePath))
                {
                    imgFilePath = Path.Combine(Path.GetTempPath(), "tmp" + Path.GetFileName(inputFileInfo.FilePath));
                    // The image is rotated and saved only when a first frame with options exists.
                    // Those options switch to CCITT Fax3 compression with RowsPerStrip 65535.
                    if (clsImage.Frames.Count() > 0 && clsImage.Frames[0].FrameOptions != null)
                    {
                        var opts = clsImage.Frames[0].FrameOptions;
                        opts.RowsPerStrip = 65535;
                        opts.Compression = Aspose.Imaging.FileFormats.Tiff.Enums.TiffCompressions.CcittFax3;
                        clsImage.RotateFlip(asposeRotateDictionary[inputFileInfo.RotageDegree]);
                        clsImage.Save(imgFilePath, opts);
                    }
                    // Size and resolution are read from the loaded image after any RotateFlip
                    // above, so a quarter turn swaps width and height. Format is fixed at 2 here,
                    // the same value the other branch gives 1-bit images.
                    imgInfo = new ImageInfo
                    {
                        Height = (uint)clsImage.Height,
                        Width = (uint)clsImage.Width,
                        ResolutionX = (uint)clsImage.HorizontalResolution,
                        ResolutionY = (uint)clsImage.VerticalResolution,
                        Format = 2
                    };
                    return new FileImage
                    {
                        Path = imgFilePath,
                        ImageInfo = imgInfo,
                        Metadata = inputFileInfo.Metadata
                    };
                }
            }
            else
            {
                // 1-bit images that skip the first branch, either unrotated or with a rotation the
                // dictionary lacks, are read in place. Any other depth is rotated and re-saved to
                // a temp copy.
                imgFilePath = inputFileInfo.FilePath;
                if (inputFileInfo.ColorDepth != 1)
                {
                    imgFilePath = Path.Combine(Path.GetTempPath(), "tmp" + Path.GetFileName(inputFileInfo.FilePath));
                    // Quality is 100 for high compression, otherwise 100 minus the level; for
                    // example, level 30 gives 70.
                    var defaultQuality = useHighCompression ? 100 : 100 - compressionLevel;
                    ExecuteRotateAndSaveImage(inputFileInfo, defaultQuality, imgFilePath);
                }
                using (var image = System.Drawing.Image.FromFile(imgFilePath))
                {
                    var imageFormat = 1;
                    // Format follows the colour depth: 1 gives 2, 8 gives 3, and 24 or any other
                    // depth gives 1.
                    switch (inputFileInfo.ColorDepth)
                    {
                        case 1: imageFormat = 2; break;
                        case 8: imageFormat = 3; break;
                        default:
                        case 24: imageFormat = 1; break;
                    }
                    imgInfo = new ImageInfo
                    {
                        Height = (uint)image.Height,
                        Width = (uint)image.Width,
                        ResolutionX = (uint)image.HorizontalResolution,
                        ResolutionY = (uint)image.VerticalResolution,
                        Format = imageFormat
                    };
                    return new FileImage
                    {
                        Path = imgFilePath,
                        ImageInfo = imgInfo,
                        Metadata = inputFileInfo.Metadata
                    };
                }
            }
        }

        private void ExecuteDigitalImprinterIfNeeded(ImageFormatConvertParam param, InputFileInfo inputFileInfo, int pageIndex)
        {
            // Nothing happens unless the scan settings both report an imprinter and have it
            // switched on.
            if (param.ScanParam.ScanAdvancedSettings.HasImprinter && param.ScanParam.ScanAdvancedSettings.Imprinter)
            {
                // Apply Imprinter
                if ((param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.PrintPage.FIRST_PAGE_ONLY && pageIndex == 0)
                    || (param.ScanParam.ScanAdvancedSettings.ImprinterPrintPage == Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.PrintPage.ALL_PAGES))
                {
                    // Pages are passed to the imprinter one-based, as pageIndex + 1, so the first
                    // page is page 1.
                    var imprinterSetting = Common.Imprinter.ImprinterSetting.CreateImprinterSetting(param.ScanParam);
                    var param4Imprinter = imprinterSetting.GetParam(param.ScanParam.ScanAdvancedSettings, inputFileInfo.Metadata.ScanBarcodeAreaList.ToList(), inputFileInfo.Metadata.BarcodeAreaSettingList.ToList(), inputFileInfo.Metadata.ZonalOcrAreaSettingList.ToList(), pageIndex + 1);
                    // The imprint runs only when the computed text is non-empty and an
                    // IImageConverter is registered. The call blocks on Wait and passes the
                    // original input path, not any rotated temp copy.
                    if (!string.IsNullOrEmpty(imprinterSetting.GetImprinterText(param.ScanParam.ScanAdvancedSettings, inputFileInfo.Metadata.ScanBarcodeAreaList.ToList(), inputFileInfo.Metadata.BarcodeAreaSettingList.ToList(), inputFileInfo.Metadata.ZonalOcrAreaSettingList.ToList(), pageIndex + 1))
                        && Elravo.Common.DI.RDI.IsRegistered<Common.Converter.IImageConverter>())
                    {
                        Elravo.Common.DI.RDI.Resolve<Common.Converter.IImageConverter>().DigitalImprinter(inputFileInfo.FilePath, param4Imprinter).Wait();
                    }
                }
            }
        }
    }
}
