/*
 * Drives an OCR and imaging engine through KernelAPI and ApiPlus calls to convert files in four
 * ways: page-by-page image copying, format conversion through ApiPlus.ProcessPagesEx,
 * searchable-PDF creation, and recognition followed by text-bearing output. Each conversion
 * creates its own settings collection (sid), configures it, runs, and deletes it before returning
 * a result. The static Initialize sets the license and ApiPlus once per process. Engine calls
 * return int codes, and IgnoreWarningsHandleAsSuccess turns codes whose top bit is clear into
 * success. Callers pass ShouldContinue, polled for cancellation, and ConvertProgress, given a
 * current and a total count; outcomes come back as CSDKResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Elravo.Common.Log;
using PdfKit;
using AppKit;
using Foundation;

namespace Elravo.Libraries.Converter.CSDK
{
    public class CSDKClient
    {
        /// <summary>
        /// Set only after both the license and ApiPlus initialisation succeed. A failed attempt
        /// leaves it false, so the next call retries both steps.
        /// </summary>
        public static bool HasInitialized { get; private set; }

        /// <summary>
        /// Idempotent: once initialised, later calls return true without touching the engine, even
        /// when given different arguments.
        /// </summary>
        public static bool Initialize(string licenseFile, string key, string companyName, string productName)
        {
            if (HasInitialized)
            {
                return true;
            }

            if (KernelAPI.SetLicense(licenseFile, key) != KernelAPI.SUCCESS)
            {
                return false;
            }

            if (ApiPlus.InitPlus(companyName, productName) != KernelAPI.SUCCESS)
            {
                return false;
            }

            HasInitialized = true;
            return true;
        }

        /// <summary>
        /// Appends every page of every input file to the single OutputFile, in input order, using
        /// one settings collection for all files. Progress is reported once per completed file as
        /// (finished count, file count), e.g. (2, 3) after the second of three files.
        /// </summary>
        public CSDKResult Convert(CSDKImageModuleParam param, ShouldContinue shouldContinue,ConvertProgress convertProgress)
        {
            // sid is created per call, so each return below deletes it first.
            var sid = KernelAPI.CreateSettingsCollection(RecVer.RIV_CURRENT_VERSION);
            var currentfile = 1;
            var numOfFiles = param.InputFiles.Count();

            // The limits apply to every page loaded in this call, since sid is shared across all
            // files.
            SetImageMaxPixelParameters(sid);
            foreach(var fileInfo in param.InputFiles)
            {
                IntPtr hIFile;
                var error = KernelAPI.OpenImgFile(fileInfo.FilePath, out hIFile, KernelAPI.IMGF_READ, IMFFormat.FF_SIZE);
                if (error != KernelAPI.SUCCESS)
                {
                    KernelAPI.DeleteSettingsCollection(sid);
                    return CSDKResult.ErrorResult(KernelAPI.GetError(error));
                }

                bool hasCanceled;
                // append is true, so each file's pages are added after those already written
                // rather than replacing the output.
                error = ConvertPagesInFile(sid, hIFile, param.Format, param.CompressionLevel, param.OutputFile, param.ImageIndex, true, shouldContinue, out hasCanceled);
                if (error != KernelAPI.SUCCESS)
                {
                    // The open file is closed before the settings collection is deleted.
                    KernelAPI.CloseImgFile(hIFile);
                    KernelAPI.DeleteSettingsCollection(sid);
                    return CSDKResult.ErrorResult(KernelAPI.GetError(error));
                }
                else if (hasCanceled == true)
                {
                    // Pages written before cancellation remain in OutputFile, but the cancel
                    // result lists no output files.
                    KernelAPI.CloseImgFile(hIFile);
                    KernelAPI.DeleteSettingsCollection(sid);
                    return CSDKResult.CancelResult();
                }

                error = KernelAPI.CloseImgFile(hIFile);
                if (error != KernelAPI.SUCCESS)
                {
                    KernelAPI.DeleteSettingsCollection(sid);
                    return CSDKResult.ErrorResult(KernelAPI.GetError(error));
                }

                // Reported only after the file has closed successfully.
                convertProgress(currentfile, numOfFiles);
                currentfile = currentfile + 1;
            }

            KernelAPI.DeleteSettingsCollection(sid);
            return CSDKResult.SuccessResult(new List<string>{param.OutputFile});
        }

        /// <summary>
        /// Copies each page of an open image file into outputFilePath in order and returns the
        /// first failing engine code. Cancellation is checked only after a page is saved and freed,
        /// so the page in progress is always finished. After a cancel, hasCanceled is true while
        /// the return value is SUCCESS.
        /// </summary>
        private int ConvertPagesInFile(int sid, IntPtr hIFile, IMFFormat format, int compressionLevel, string outputFilePath, ImageIndex imageIndex, bool append, ShouldContinue shouldContinue, out bool hasCanceled)
        {
            hasCanceled = false;

            int numPages;
            var error = KernelAPI.GetImgFilePageCount(hIFile, out numPages);
            if (error != KernelAPI.SUCCESS)
            {
                return error;
            }

            for(var pageIndex = 0; pageIndex < numPages; ++pageIndex)
            {
                IntPtr hImg;
                error = KernelAPI.LoadImg(sid, hIFile, out hImg, KernelAPI.IMGF_NEXTPAGE);
                // A DPI warning from loading is tolerated and the page is still saved; any other
                // non-success code ends the file.
                if (KernelAPI.GetError(error) != RecErr.IMG_DPI_WARN && error != KernelAPI.SUCCESS)
                {
                    return error;
                }

                // Set before each save on the shared collection. For non-PDF formats this does
                // nothing and returns SUCCESS.
                error = SetCompressionLevel(sid, format, compressionLevel);
                if (error != KernelAPI.SUCCESS)
                {
                    // Once LoadImg has succeeded, the loaded page is freed on each exit.
                    KernelAPI.FreeImg(hImg);
                    return error;
                }

                error = KernelAPI.SaveImgF(sid, outputFilePath, format, hImg, imageIndex, append);
                if (error != KernelAPI.SUCCESS)
                {
                    KernelAPI.FreeImg(hImg);
                    return error;
                }

                error = KernelAPI.FreeImg(hImg);
                if (error != KernelAPI.SUCCESS)
                {
                    return error;
                }

                if (shouldContinue() == false)
                {
                    hasCanceled = true;
                    break;
                }
            }

            return KernelAPI.SUCCESS;
        }

        /// <summary>
        /// Converts all input files into one output in the format named by FormatName, leaving
        /// loading, recognition and writing to ApiPlus.ProcessPagesEx. Output goes first to a
        /// random temp file and is moved to OutputFile only when the run's final code counts as
        /// success, so a failed run never writes OutputFile. With retry true, a failed first run is
        /// repeated once with larger image limits and the OL_NOFORMAT output level.
        /// </summary>
        public CSDKResult Convert(CSDKApiPlusModuleParam param, ShouldContinue shouldContinue,ConvertProgress convertProgress, bool retry = false)
        {
            var sid = KernelAPI.CreateSettingsCollection(RecVer.RIV_CURRENT_VERSION);
            var error = ApiPlus.SetOutputFormat(sid, param.FormatName);
            SetImageMaxPixelParameters(sid);
            if (error != KernelAPI.SUCCESS)
            {
                KernelAPI.DeleteSettingsCollection(sid);
                return CSDKResult.ErrorResult(KernelAPI.GetError(error));
            }

            error = ApiPlus.SetOutputLevel(sid, param.OutputLevel);
            if (error != KernelAPI.SUCCESS)
            {
                KernelAPI.DeleteSettingsCollection(sid);
                return CSDKResult.ErrorResult(KernelAPI.GetError(error));
            }

            // StrToLanguages drops language names the engine does not recognise. The flags pointer
            // is freed right after the first run, or here on failure.
            var langEnabledFlagsPtr = KernelAPI.CreateLanguagesPtr(StrToLanguages(param.Languages));
            error = KernelAPI.SetLanguages(sid, langEnabledFlagsPtr);
            if (error != KernelAPI.SUCCESS)
            {
                KernelAPI.FreeLanguagesPtr(langEnabledFlagsPtr);
                KernelAPI.DeleteSettingsCollection(sid);
                return CSDKResult.ErrorResult(KernelAPI.GetError(error));
            }

            // hasCanceled and currentFile are captured by the callbacks and changed from inside
            // ProcessPagesEx.
            var hasCanceled = false;
            var currentFile = 1;
            var totalFiles = param.InputFiles.Count();
            var inputFiles = new List<string>();
            foreach(var fileInfo in param.InputFiles) {
                inputFiles.Add(fileInfo.FilePath);
            }
            // A random name in the temp directory keeps partial output away from OutputFile until
            // the move.
            var tempOutputFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Each callback call polls shouldContinue first. It then either reports progress and
            // advances the counter, or records the cancellation and returns false. currentFile
            // starts at 1, so the first call reports (1, totalFiles).
            error = ApiPlus.ProcessPagesEx(sid, tempOutputFile, inputFiles.ToArray(),
                delegate (bool hasMore, IntPtr context, string notUsed)
                {
                    if (shouldContinue())
                    {
                        convertProgress(currentFile, totalFiles);
                        ++currentFile;
                        return true;
                    }
                    else
                    {
                        hasCanceled = true;
                        return false;
                    }
                }
            );
            // Freed once the first run ends; the retry branch does not set languages again.
            KernelAPI.FreeLanguagesPtr(langEnabledFlagsPtr);
            if (error != KernelAPI.SUCCESS)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.warning,
                    $"Possibility of Error / Warning, might be enable to ignore [ {KernelAPI.GetError(error)} ]").Wait();
            }

            // File.Move throws if OutputFile already exists, so the destination must be absent.
            if (error == KernelAPI.SUCCESS) // no error, no warning
            {
                File.Move(tempOutputFile, param.OutputFile);
            }
            else if (KernelAPI.GetError(error) == RecErr.API_ERRORS_HAPPENED_WARN ||
                     KernelAPI.GetError(error) == RecErr.API_WARNINGS_HAPPENED_WARN ||
                     KernelAPI.GetError(error) == RecErr.IMG_SIZE_ERR) // error/warning happend 
            {
                // Reached only for these three codes. Any other non-success code skips the list
                // walk and leaves the temp file in place. It then ends as an error result below:
                // the code itself when its top bit is set, otherwise FILE_WRITE_ERR because
                // nothing was moved to OutputFile.
                IntPtr PtrErrorList;
                ApiPlus.GetRPPErrorList(out PtrErrorList); // list of APIs errors
                // Walks the engine's linked list of per-page problems, logging each one. error
                // ends as the rc of the last entry, or keeps the ProcessPagesEx code if the list
                // is empty. That final rc alone decides whether the temp file is kept: entries A
                // (top bit set) then B (top bit clear) leave B, which counts as success.
                while (PtrErrorList != IntPtr.Zero)
                {
                    var knownError = ApiPlus.RPPERRORS.PtrToThis(PtrErrorList);
                    LogOutput.LogWriteAsync(LogOutput.Event.warning,
                        $"{KernelAPI.GetError(knownError.rc)} On P.{knownError.page} - {knownError.messageStr}").Wait();

                    PtrErrorList = knownError.next;
                    error = knownError.rc;
                }

                if (IgnoreWarningsHandleAsSuccess(error) == KernelAPI.SUCCESS)
                {
                    File.Move(tempOutputFile, param.OutputFile);
                }
                else
                {
                    // The temp output is discarded so the retry can write to the same path.
                    if (File.Exists(tempOutputFile) == true)
                    {
                        File.Delete(tempOutputFile);
                    }

                    // Without retry, the failing code falls through and becomes the error result
                    // below.
                    if (retry)
                    {
                        // The retry callback restarts at 0, so its first progress report is (0,
                        // totalFiles).
                        currentFile = 0;
                        // Raises the limits only for the retry. sid is deleted afterwards, so
                        // later calls start from the defaults again.
                        SetImageMaxPixelParameters(sid, 300, 196);
                        // The retry keeps the format from FormatName and changes only the output
                        // level.
                        error = ApiPlus.SetOutputLevel(sid, OutputLevel.OL_NOFORMAT);
                        if (error != KernelAPI.SUCCESS)
                        {
                            KernelAPI.DeleteSettingsCollection(sid);
                            return CSDKResult.ErrorResult(KernelAPI.GetError(error));
                        }

                        error = ApiPlus.ProcessPagesEx(sid, tempOutputFile, inputFiles.ToArray(),
                            delegate(bool hasMore, IntPtr context, string notUsed)
                            {
                                if (shouldContinue())
                                {
                                    convertProgress(currentFile, totalFiles);
                                    ++currentFile;
                                    return true;
                                }
                                else
                                {
                                    hasCanceled = true;
                                    return false;
                                }
                            }
                        );
                        // For the retry, every non-success code reaches the list walk, and error
                        // again takes the last listed rc.
                        if (error != KernelAPI.SUCCESS)
                        {
                            IntPtr retryErrorList;
                            ApiPlus.GetRPPErrorList(out retryErrorList); // list of APIs errors

                            while (retryErrorList != IntPtr.Zero)
                            {
                                var knownError = ApiPlus.RPPERRORS.PtrToThis(retryErrorList);
                                LogOutput.LogWriteAsync(LogOutput.Event.warning,
                                    $"{KernelAPI.GetError(knownError.rc)} On P.{knownError.page} - {knownError.messageStr}").Wait();

                                retryErrorList = knownError.next;
                                error = knownError.rc;
                            }

                            LogOutput.LogWriteAsync(LogOutput.Event.warning,
                                $"Possibility of Error / Warning, might be enable to ignore [ {KernelAPI.GetError(error)} ]").Wait();
                        }

                        // If this code also fails, no file is moved, the temp output stays, and
                        // the code becomes the error result below.
                        if (IgnoreWarningsHandleAsSuccess(error) == KernelAPI.SUCCESS)
                        {
                            File.Move(tempOutputFile, param.OutputFile);
                        }
                    }
                }
            }

            // All branches meet here. The order of checks puts an error ahead of cancellation, and
            // cancellation ahead of the output-existence check.
            KernelAPI.DeleteSettingsCollection(sid);
            if (IgnoreWarningsHandleAsSuccess(error) != KernelAPI.SUCCESS)
            {
                return CSDKResult.ErrorResult(KernelAPI.GetError(error));
            }

            if (hasCanceled)
            {
                return CSDKResult.CancelResult();
            }

            // Guards every path where the final code passes as success but no move into OutputFile
            // took place.
            if (File.Exists(param.OutputFile) == false)
            {
                return CSDKResult.ErrorResult(RecErr.FILE_WRITE_ERR);
            }

            return CSDKResult.SuccessResult(new List<string>{param.OutputFile});
        }
        
        /// <summary>
        /// Makes srcPDFFile searchable page by page: each page is loaded, preprocessed, recognised
        /// and passed to MakePagesSearchable with the same file name. The success result names
        /// srcPDFFile as its output. The page count comes from PdfKit, not the engine. Any failing
        /// step throws, so the single catch logs and returns the engine code held in error. The
        /// finally block releases the image, the languages pointer and the settings collection on
        /// every exit, including cancellation.
        /// </summary>
        public CSDKResult ConvertPDFToSearchablePDF(string srcPDFFile, List<string> languages ,ShouldContinue shouldContinue, ConvertProgress convertProgress)
        {
            int sid = KernelAPI.CreateSettingsCollection(RecVer.RIV_CURRENT_VERSION);
            int error = 0;
            IntPtr langEnabledFlagsPtr = IntPtr.Zero;
            IntPtr hImg = IntPtr.Zero;
            try
            { 
                int numOfPagesInInputPDF = 0;
                // false tells NSUrl that srcPDFFile is a file path, not a directory.
                using (var url = new NSUrl(srcPDFFile, false))
                {
                    using (var document = new PdfDocument(url))
                    {
                        numOfPagesInInputPDF = (int) document.PageCount;
                    }
                }

                langEnabledFlagsPtr = KernelAPI.CreateLanguagesPtr(StrToLanguages(languages));                
                error = KernelAPI.SetLanguages(sid, langEnabledFlagsPtr);
                if (error != KernelAPI.SUCCESS)
                {
                    // The thrown exception carries no detail; the code left in error is what the
                    // result reports.
                    throw new Exception();
                }

                // Pages run from IMGF_FIRSTPAGE up to, but not including, the PdfKit page count;
                // progress reports pageNumber + 1 of that count.
                for (int pageNumber = KernelAPI.IMGF_FIRSTPAGE; pageNumber < numOfPagesInInputPDF; pageNumber++)
                {
                    hImg = (IntPtr) 0;

                    // Each step's code passes through IgnoreWarningsHandleAsSuccess, so only codes
                    // with the top bit set abort the conversion.
                    error = IgnoreWarningsHandleAsSuccess(KernelAPI.LoadImgF(sid, srcPDFFile, out hImg, pageNumber));
                    if (error != KernelAPI.SUCCESS)
                    {
                        throw new Exception();
                    }

                    error = IgnoreWarningsHandleAsSuccess(KernelAPI.PreprocessImg(sid, hImg));
                    if (error != KernelAPI.SUCCESS)
                    {
                        throw new Exception();
                    }

                    error = IgnoreWarningsHandleAsSuccess(KernelAPI.Recognize(sid, hImg));
                    if (error != KernelAPI.SUCCESS)
                    {
                        throw new Exception();
                    }

                    // hImg is passed by ref, so the handle left in it after the call is the one
                    // freed below.
                    error = IgnoreWarningsHandleAsSuccess(KernelAPI.MakePagesSearchable(sid, srcPDFFile, pageNumber, ref hImg, 1, ImageIndex.II_ORIGINAL));
                    if (error != KernelAPI.SUCCESS)
                    {
                        throw new Exception();
                    }

                    KernelAPI.FreeImg(hImg);
                    // Cleared after freeing so the finally block does not free the same handle
                    // again.
                    hImg = (IntPtr) 0;

                    // Unlike the other conversions, which call convertProgress without a check,
                    // this method accepts a null convertProgress.
                    if (convertProgress != null)
                    {
                        convertProgress(pageNumber + 1, numOfPagesInInputPDF);
                    }

                    if (shouldContinue() == false)
                    {
                        // Returning here still runs the finally block's cleanup.
                        return CSDKResult.CancelResult();
                    }
                }
            }
            catch (Exception e)
            {
                // An exception thrown before any engine call leaves error at 0, and that code is
                // what gets logged and returned.
                LogOutput.LogWriteAsync(LogOutput.Event.error, $"CSDK Error : {KernelAPI.GetError(error)} - {e.ToString()}").Wait();
                return CSDKResult.ErrorResult(KernelAPI.GetError(error));
            }
            finally
            {
                if (hImg != IntPtr.Zero)
                {
                    KernelAPI.FreeImg(hImg);
                }

                if (langEnabledFlagsPtr != IntPtr.Zero)
                {
                    KernelAPI.FreeLanguagesPtr(langEnabledFlagsPtr);
                }
                KernelAPI.DeleteSettingsCollection(sid);
            }

            return CSDKResult.SuccessResult(new List<string>{srcPDFFile});
        }
        
        /// <summary>
        /// Recognises every page of every input file into memory, then writes them all into
        /// OutputFile with Save. Recognize keeps ownership of the page images unless it returns
        /// successfully. After that, this method frees them once Save is done, whether or not Save
        /// succeeded. Failure or cancellation during recognition returns before anything is
        /// written.
        /// </summary>
        public CSDKResult Convert(CSDKDirectTextModuleParam param, ShouldContinue shouldContinue, ConvertProgress convertProgress)
        {
            var sid = KernelAPI.CreateSettingsCollection(RecVer.RIV_CURRENT_VERSION);
            SetImageMaxPixelParameters(sid);

            List<IntPtr> hPageList;
            bool hasCanceled;
            var inputFiles = new List<string>();
            foreach(var fileInfo in param.InputFiles) {
                inputFiles.Add(fileInfo.FilePath);
            }
            var error = Recognize(sid, inputFiles
                        , StrToLanguages(param.Languages)
                        , shouldContinue
                        , convertProgress
                        , out hPageList
                        , out hasCanceled
            );
            if (error != KernelAPI.SUCCESS)
            {
                KernelAPI.DeleteSettingsCollection(sid);
                return CSDKResult.ErrorResult(KernelAPI.GetError(error));
            }
            else if (hasCanceled == true)
            {
                KernelAPI.DeleteSettingsCollection(sid);
                return CSDKResult.CancelResult();
            }

            error = Save(sid, hPageList, param.ImageIndex, param.Format, param.CompressionLevel, param.OutputFile);
            KernelAPI.DeleteSettingsCollection(sid);
            // The page images are freed whatever Save returned, and hPageList is not used again.
            foreach (var item in hPageList) {
                KernelAPI.FreeImg(item);
            }

            if (error == KernelAPI.SUCCESS)
            {
                return CSDKResult.SuccessResult(new List<string>{param.OutputFile});
            }

            return CSDKResult.ErrorResult(KernelAPI.GetError(error));
        }

        /// <summary>
        /// Sets the output format, then compression for the two PDF formats, then writes all pages
        /// in list order to outputFilePath in one Convert2DTXTEx call. Returns the first failing
        /// code.
        /// </summary>
        private int Save(int sid, List<IntPtr> hPageList, ImageIndex imageIndex, DTXTOutputFormat format, int compressionLevel, string outputFilePath)
        {
            var error = KernelAPI.SetDTXTFormat(sid, format);
            if (error != KernelAPI.SUCCESS)
            {
                return error;
            }

            error = SetCompressionLevel(sid, format, compressionLevel);
            if (error != KernelAPI.SUCCESS)
            {
                return error;
            }

            error = KernelAPI.Convert2DTXTEx(sid, hPageList.ToArray(), hPageList.Count, imageIndex, outputFilePath);
            return error;
        }

        /// <summary>
        /// Opens each file in turn and collects its recognised page images into hPageList,
        /// reporting progress after each completed file. The loop stops at the first file that
        /// fails or is cancelled. In either case every page gathered so far is freed and hPageList
        /// comes back empty, so callers own handles only on success. Open and close codes are
        /// filtered through IgnoreWarningsHandleAsSuccess.
        /// </summary>
        private int Recognize(
            int sid
            , IEnumerable<string> inputFileList
            , IEnumerable<Languages> languages
            , ShouldContinue shouldContinue
            , ConvertProgress convertProgress
            , out List<IntPtr> hPageList
            , out bool hasCanceled
        )
        {
            hasCanceled = false;

            var error = KernelAPI.SUCCESS;
            // One languages pointer serves all files; it is freed after the loop, before the pages
            // are checked.
            var langEnabledFlagsPtr = KernelAPI.CreateLanguagesPtr(languages);

            hPageList = new List<IntPtr>();

            var currentFile = 1;
            var numOfFiles = inputFileList.Count();

            foreach (var fileName in inputFileList)
            {
                IntPtr hIFile;

                error = IgnoreWarningsHandleAsSuccess(KernelAPI.OpenImgFile(fileName, out hIFile, KernelAPI.IMGF_READ, IMFFormat.FF_SIZE));
                if (error != KernelAPI.SUCCESS)
                {
                    break;
                }

                List<IntPtr> localPageList;
                // RecognizePagesInFile frees its own pages on failure or cancel, so only a
                // completed file adds handles here.
                error = RecognizePagesInFile(sid, hIFile, langEnabledFlagsPtr, out localPageList, shouldContinue, out hasCanceled);
                if (error != KernelAPI.SUCCESS)
                {
                    KernelAPI.CloseImgFile(hIFile);
                    break;
                }

                hPageList.AddRange(localPageList);

                error = IgnoreWarningsHandleAsSuccess(KernelAPI.CloseImgFile(hIFile));
                if (error != KernelAPI.SUCCESS)
                {
                    break;
                }
                else if (hasCanceled == true)
                {
                    // Cancellation is acted on only after the file has closed, and it skips that
                    // file's progress report.
                    break;
                }

                convertProgress(currentFile, numOfFiles);
                currentFile = currentFile + 1;
            }

            KernelAPI.FreeLanguagesPtr(langEnabledFlagsPtr);

            if (error != KernelAPI.SUCCESS || hasCanceled)
            {
                foreach (var item in hPageList) {
                    KernelAPI.FreeImg(item);
                }

                hPageList = new List<IntPtr>();
            }

            return error;
        }

        /// <summary>
        /// Sets the languages on sid, then loads, preprocesses and recognises each page, polling
        /// shouldContinue after each one. A page joins hPageList right after loading, so a later
        /// failure still frees it below. On error or cancel, all pages from this file are freed and
        /// an empty list is returned; on cancel the return value is SUCCESS.
        /// </summary>
        private int RecognizePagesInFile(int sid, IntPtr hIFile, IntPtr langEnabledFlagsPtr, out List<IntPtr> hPageList, ShouldContinue shouldContinue, out bool hasCanceled)
        {
            hasCanceled = false;
            hPageList = new List<IntPtr>();

            int numPages;
            // The page-count code skips the warning filter, so any non-success code here ends the
            // file.
            var error = KernelAPI.GetImgFilePageCount(hIFile, out numPages);
            if (error != KernelAPI.SUCCESS)
            {
                return error;
            }

            error = IgnoreWarningsHandleAsSuccess(KernelAPI.SetLanguages(sid, langEnabledFlagsPtr));
            if (error != KernelAPI.SUCCESS)
            {
                return error;
            }

            for(var pageIndex = 0; pageIndex < numPages; ++pageIndex)
            {
                IntPtr hImg;

                error = IgnoreWarningsHandleAsSuccess(KernelAPI.LoadImg(sid, hIFile, out hImg, KernelAPI.IMGF_NEXTPAGE));
                if (error != KernelAPI.SUCCESS)
                {
                    break;
                }

                hPageList.Add(hImg);

                error = IgnoreWarningsHandleAsSuccess(KernelAPI.PreprocessImg(sid, hImg));
                if (error != KernelAPI.SUCCESS)
                {
                    break;
                }

                error = IgnoreWarningsHandleAsSuccess(KernelAPI.Recognize(sid, hImg));
                if (error != KernelAPI.SUCCESS)
                {
                    break;
                }

                if (shouldContinue() == false)
                {
                    hasCanceled = true;
                    break;
                }
            }

            if (error != KernelAPI.SUCCESS || hasCanceled)
            {
                foreach (var item in hPageList) {
                    KernelAPI.FreeImg(item);
                }

                hPageList = new List<IntPtr>();
            }

            return error;
        }

        /// <summary>
        /// Treats an engine code as failing only when its top (sign) bit is set. SUCCESS passes
        /// through without logging; any other code is logged, waiting for the write to finish, and
        /// codes with the top bit clear map to SUCCESS. For example, 0x00000005 becomes SUCCESS
        /// while 0x80000005 is returned unchanged.
        /// </summary>
        private int IgnoreWarningsHandleAsSuccess(int errorCode)
        {
            if (errorCode == KernelAPI.SUCCESS)
            {
                return KernelAPI.SUCCESS;
            }

            const int maskWarning = unchecked((int)0x80000000);
            LogOutput.LogWriteAsync(LogOutput.Event.warning,
                $"Possibility of Error / Warning, might be enable to ignore [ {KernelAPI.GetError(errorCode)} ]").Wait();
            if ((errorCode & maskWarning) == 0)
            {
                return KernelAPI.SUCCESS;
            }

            return errorCode;
        }

        /// <summary>
        /// Maps each name through KernelAPI.FindLanguage and silently drops names it cannot find,
        /// so an empty or wholly unknown list yields an empty sequence. The query is deferred:
        /// FindLanguage runs when the result is enumerated, not here. A null list throws at once
        /// from Select.
        /// </summary>
        private IEnumerable<Languages> StrToLanguages(IEnumerable<string> langStrings)
        {
            return langStrings.Select(s =>
                {
                    Languages language;
                    var errorCode = KernelAPI.FindLanguage(s, out language);
                    return new
                    {
                        errCode = errorCode,
                        lang = language
                    };
                })
                .Where(pair => pair.errCode == KernelAPI.SUCCESS)
                .Select(pair => pair.lang);
        }

        /// <summary>
        /// Only FF_PDF and FF_PDF_MRC get a compression setting; every other image format leaves
        /// sid untouched and returns SUCCESS.
        /// </summary>
        private int SetCompressionLevel(int sid, IMFFormat format, int compressionLevel)
        {
            if (format == IMFFormat.FF_PDF)
            {
                return SetCustomJPEGQuality(sid, compressionLevel);
            }
            else if (format == IMFFormat.FF_PDF_MRC)
            {
                return SetMRCCompressionLevel(sid, compressionLevel);
            }

            return KernelAPI.SUCCESS;
        }

        /// <summary>
        /// The direct-text counterpart: DTXT_IOTPDF maps to JPEG quality and DTXT_IOTPDF_MRC to an
        /// MRC level. All other formats do nothing.
        /// </summary>
        private int SetCompressionLevel(int sid, DTXTOutputFormat format, int compressionLevel)
        {
            if (format == DTXTOutputFormat.DTXT_IOTPDF)
            {
                return SetCustomJPEGQuality(sid, compressionLevel);
            }
            else if (format == DTXTOutputFormat.DTXT_IOTPDF_MRC)
            {
                return SetMRCCompressionLevel(sid, compressionLevel);
            }

            return KernelAPI.SUCCESS;
        }

        /// <summary>
        /// Resets the three PDF colour-format settings to 0 and switches sid to the custom
        /// compression level. It then sets JPEG quality to 100 - compressionLevel, clamped to
        /// 1..100: level 75 gives 25, level 0 gives 100, level 150 gives 1. Quality is set only if
        /// the switch to custom compression succeeds.
        /// </summary>
        private int SetCustomJPEGQuality(int sid, int compressionLevel)
        {
            KernelAPI.SetSettingsInt(sid, "Kernel.DTxt.PDF.ColorFormat", 0);
            KernelAPI.SetSettingsInt(sid, "Kernel.Imf.PDF.ColorFormat", 0);
            KernelAPI.SetSettingsInt(sid, "Kernel.Imf.PDF.MRC.ColorFormat", 0);

            var error = KernelAPI.SetCompressionLevel(sid, KernelAPI.CustomCompressionLevel);
            if (error == KernelAPI.SUCCESS)
            {
                var jpegQuality = Math.Max(1, Math.Min(100, 100 - compressionLevel));
                error = KernelAPI.SetJPGQuality(sid, jpegQuality);
            }

            return error;
        }

        /// <summary>
        /// Derives the same clamped quality, then maps it onto levels 1 to 5 with (quality + 19) /
        /// 20 in integer division. Quality 25 gives 2, 80 gives 4, 81 gives 5, 100 gives 5 and 1
        /// gives 1.
        /// </summary>
        private int SetMRCCompressionLevel(int sid, int compressionLevel)
        {
            KernelAPI.SetSettingsInt(sid, "Kernel.DTxt.PDF.ColorFormat", 0);
            KernelAPI.SetSettingsInt(sid, "Kernel.Imf.PDF.ColorFormat", 0);
            KernelAPI.SetSettingsInt(sid, "Kernel.Imf.PDF.MRC.ColorFormat", 0);

            var jpegQuality = Math.Max(1, Math.Min(100, 100 - compressionLevel));
            return KernelAPI.SetCompressionLevel(sid, (jpegQuality + 19) / 20);
        }

        /// <summary>
        /// Sets both pixel limits to CSDKMaxInch x CSDKMaxDPI. The defaults give 14 x 1200 = 16800,
        /// and the retry in Convert passes 300 and 196 for 196 x 300 = 58800.
        /// </summary>
        private void SetImageMaxPixelParameters(int sid, int CSDKMaxDPI = 1200, int CSDKMaxInch = 14)
        {
            var maxPix = CSDKMaxInch * CSDKMaxDPI;
            KernelAPI.SetSettingsInt(sid, "Kernel.Img.Max.Pix.X", maxPix);
            KernelAPI.SetSettingsInt(sid, "Kernel.Img.Max.Pix.Y", maxPix);
        }
    }
}
