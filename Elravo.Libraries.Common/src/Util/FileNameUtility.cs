using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Linq;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.ExecutionEnvironment;

namespace Elravo.Libraries.Common.Util
{
    /// <summary>
    /// Utility for determining fileName to save, considering filename conflict scenario
    /// </summary>
    public class FileNameUtility
    {
        public static Object IFile { get;private set; } = null;

        /// <summary>
        /// create filename by creating string from NameBlockList in fileNameRule
        /// and concat with extensions
        /// </summary>
        /// <param name="fileNameRule">targetFileName will be created from NameBlockList in this class object</param>
        /// <param name="targetDir">Directory where targetFileName will be saved</param>
        /// <param name="dateTime">datetime value that can be used in blockbody by formatting design like yyyyMMdd</param>
        /// <param name="index">index value that can be used in blockbody by formatting design like 0000</param>
        /// <param name="overWrite">if true, ignore duplicate filename conflict</param>
        /// <param name="shouldCreatePrFolder">if true, will create pr folder and save file to it</param>
        /// <param name="savedFileList">task saved filename list</param>
        /// <returns></returns>        
        public static string CreateFileName(FileNameRule fileNameRule, string targetDir,
            DateTime dateTime, int index = 0, bool overWrite = false, long scanTotalCountForMacro = 0, bool shouldCreatePrFolder = false
            , MetadataSetting metadataSetting = null, List<string> savedFileList = null)
        {
            // Every failure below, including I/O errors from IFileIO, leaves this method as a
            // ElravoCoreException carrying MinorCode.FileNameCharInvalid.
            try
            {
                var createdFileName = string.Empty;
                //start to create targetFileName
                var sbBlockString = new StringBuilder();

                // create base filename by creating string from each block
                foreach (var nameBlock in fileNameRule.NameBlockList)
                {
                    // Blocks are joined in list order, and each block adds its own pre and post
                    // separators.
                    sbBlockString.Append(CreateBlockString(nameBlock, dateTime, index, scanTotalCountForMacro, fileNameRule.IncludesInvariantDateTime));
                }
                // create typed filename by concat baseFilename and extension
                IMacroReplaceServiceWrapper macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();
                var numberingCommandServiceWrapper = RDI.Resolve<ICcCounterService>();
                // The joined string goes through macro replacement a second time, now with the CC
                // counter and metadata. The index is passed one-based, so index 0 reaches the
                // macros as 1.
                macroReplaceService.CreateService(fileNameRule.IncludesInvariantDateTime);
                var baseFileName = macroReplaceService.GetReplacedString(sbBlockString.ToString(), index + 1,
                    numberingCommandServiceWrapper.GetCcCount(), index + 1, dateTime, metadataSetting);
                // The extension is added after replacement, so it is never macro-processed.
                createdFileName = baseFileName + "." + fileNameRule.Extension;

                // A new GUID is made on every call. With shouldCreatePrFolder, each file lands in
                // its own fresh folder and cannot clash with an earlier file.
                var baseFolder = Guid.NewGuid().ToString();

                var fileUtil = RDI.Resolve<IFileIO>();
                var outputFolder = shouldCreatePrFolder ? Path.Combine(targetDir, baseFolder) : targetDir;

                // The folder is created before any conflict check or delete runs against it.
                // .Result blocks the calling thread until IFileIO finishes.
                if (!fileUtil.DirectoryExists(outputFolder).Result)
                {
                    _ = fileUtil.CreateDirectory(outputFolder).Result;
                }

                // Without overwrite, only files on disk count as clashes. savedFileList is not
                // consulted on this path.
                if (!overWrite)
                {
                    // if file exists, change only baseFileName by adding index 
                    // append index string blcok to last of baseFileName
                    createdFileName = CreateFileNameWithoutConflict(fileNameRule, outputFolder, baseFileName);
                }
                // This runs after the extension and any suffix are attached, so separators from
                // the suffix rule are validated too. It throws rather than returning false.
                ValidateFileName(createdFileName);

                // overWrite : savedFileList を参照して同一ファイル名が発生した場合のみ、、
                // 指定したインデックス番号を付与したファイル名を作成する
                // 末尾の連番は、行番号になるので従来のインデックスとは異なる
                if (overWrite)
                {
                    var index2 = 0;
                    // This loops only when a list is given. Matching compares only the file-name
                    // part, using ordinal, case-sensitive equality. The counter rises while the
                    // base name stays fixed: with "a.pdf" and "a_001.pdf" already saved, the
                    // result is "a_002.pdf".
                    while (savedFileList != null)
                    {
                        var samefile = savedFileList.FirstOrDefault(x => Path.GetFileName(x).Equals(createdFileName));
                        if (samefile == null)
                        {
                            break;
                        }
                        createdFileName = CreateFileNameWithDuplicateSuffix(baseFileName, fileNameRule, ++index2);
                    }

                    // Whatever name was chosen, a file already on disk under that name is deleted
                    // so the caller's write replaces it.
                    if (FileExists(fileUtil, outputFolder, createdFileName))
                    {
                        // 上書き保存の場合、ファイルを削除する
                        _ = fileUtil.DeleteFile(Path.Combine(outputFolder, createdFileName)).Result;
                    }
                }

                // 'pr' folder only consists of file. do not create folder
                return shouldCreatePrFolder ? Path.Combine(baseFolder, createdFileName) : createdFileName;
            }
            // R3:bind it as 'ElravoCoreException' for log writing
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common, MinorCode.FileNameCharInvalid);
            }
        }


        /// <summary>
        /// create readonly filename from namerule, execute asynchronously
        /// </summary>
        /// <param name="fileNameRule"></param>
        /// <param name="targetDir"></param>
        /// <param name="dateTime"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static async Task<string> CreateFileNameAsync(FileNameRule fileNameRule,
            string targetDir,
            DateTime dateTime,
            int index = 0,
            bool overWrite = false,
            bool shouCreatePreFolder = false
            , MetadataSetting metadataSetting = null)
        {
            try
            {
                // This runs the blocking version on the thread pool. scanTotalCountForMacro and
                // savedFileList take their defaults here.
                return await Task.Run(() => CreateFileName(fileNameRule, targetDir, dateTime, index,overWrite: overWrite,
                    shouldCreatePrFolder: shouCreatePreFolder, metadataSetting : metadataSetting)).ConfigureAwait(continueOnCapturedContext: false);
            }
            // R3:bind it as 'ElravoCoreException' for log writing
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Common, MinorCode.FileNameCharInvalid);
            }
        }

        /// <summary>
        /// check if file name is possible to save
        /// </summary>
        public static bool ValidateFileName(string targetFileName)
        {
            // A registered IInvalidateChars list replaces the default set entirely rather than
            // adding to it.
            List<string> invalidateChars = new List<string>();
            if (RDI.IsRegistered<IInvalidateChars>())
            {
                invalidateChars = RDI.Resolve<IInvalidateChars>().InvalidateChars;
            }
            else
            {
                invalidateChars.Add("<");
                invalidateChars.Add(">");
                invalidateChars.Add("?");
                invalidateChars.Add("*");
                invalidateChars.Add("/");
                invalidateChars.Add(@"\");
                invalidateChars.Add("\"");
                invalidateChars.Add("|");
            }

            foreach (var invalidChar in invalidateChars)
            {
                // Entries are matched as ordinal substrings, so an entry may be longer than one
                // character. A null name throws here.
                if (targetFileName.Contains(invalidChar))
                    throw new ElravoCoreException(MinorCode.FileNameCharInvalid, null);
            }

            return true;
        }

        /// <summary>
        /// concat sub-string value in a NameBlock
        /// </summary>
        /// <param name="block"></param>
        /// <param name="dateTime"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        static string CreateBlockString(NameBlock block, DateTime dateTime, int index, long scanTotalCountForMacro, bool includesInvariantDateTime)
        {
            var sb = new StringBuilder();
            // Separators wrap the body for every naming type. An unknown type yields the
            // separators alone.
            sb.Append(block.PreSeparator);
            switch (block.NamingType)
            {
                case NameBlock.Types.NamingTypeEnum.Custom: { sb.Append(block.Body); break; }
                // Body is a .NET custom format string, rendered with the current culture. For
                // Index, body "0000" with index 7 gives "0007".
                case NameBlock.Types.NamingTypeEnum.Date: { sb.Append(dateTime.ToString(block.Body)); break; }
                case NameBlock.Types.NamingTypeEnum.Number: { sb.Append(index.ToString(block.Body)); break; }
                case NameBlock.Types.NamingTypeEnum.Macro:
                    {
                        IMacroReplaceServiceWrapper macroReplaceService = RDI.Resolve<IMacroReplaceServiceWrapper>();
                        macroReplaceService.CreateService(includesInvariantDateTime);
                        // Block macros get the one-based index and scanTotalCountForMacro but no
                        // metadata. The caller later replaces macros again on the whole name.
                        string replaceStr = macroReplaceService.GetReplacedString(block.Body, index + 1, scanTotalCountForMacro, index + 1, dateTime, null);
                        sb.Append(replaceStr);
                        break;
                    }
            }
            sb.Append(block.PostSeparator);

            return sb.ToString();
        }

        /// <summary>
        /// create file name without conflict by appending suffix when the file exists
        /// </summary>
        /// <param name="fileNameRule"></param>
        /// <param name="targetDir"></param>
        /// <param name="baseFileName"></param>
        /// <returns></returns>
        static string CreateFileNameWithoutConflict(FileNameRule fileNameRule, string targetDir, string baseFileName)
        {
            // This tries the plain name first, then suffixes 1, 2, 3 and so on, with no upper
            // bound, until a name is free.
            var fileUtil = RDI.Resolve<IFileIO>();

            //set value to return
            string createdFileName = baseFileName + "." + fileNameRule.Extension;

            // check if file with such name exists
            var isExists = FileExists(fileUtil, targetDir, createdFileName);

            if (!isExists)
            {
                return createdFileName;
            }

            // append substr and index value to fileName as long as the filename exists
            // loop search to find valid filename 
            int index = 1;
            while (true)
            {
                var fileNameWithDuplicateSuffix = CreateFileNameWithDuplicateSuffix(baseFileName, fileNameRule, index);
                if (!FileExists(fileUtil, targetDir, fileNameWithDuplicateSuffix))
                {
                    createdFileName = fileNameWithDuplicateSuffix;
                    break;
                }
                index++;
            };
            return createdFileName;
        }

        /// <summary>
        /// create filename by baseFilename and index
        /// create file name with duplicate FileName. Input File Name is used for baseFileName parameter.
        /// </summary>
        static string CreateFileNameWithDuplicateSuffix(string baseFilename, FileNameRule fileNameRule, int index)
        {
            var duplicateSuffix = fileNameRule.NameDuplicateSuffix;
            if (!duplicateSuffix.NamingType.Equals(NameBlock.Types.NamingTypeEnum.Number))
            {
                // Any suffix rule that is not of Index type falls back to "_" plus "000". Base
                // "scan", index 2 and extension "pdf" give "scan_002.pdf".
                duplicateSuffix = NameBlock.CreateBuilder().SetNamingType(NameBlock.Types.NamingTypeEnum.Number).SetPreSeparator("_")
                    .SetBody("000").SetPostSeparator("").Build();
            }
            string format = duplicateSuffix.Body;

            //0を入力して、保存すると0000になっている。この0000を0に戻す。
            if (!duplicateSuffix.Body.Contains("0") && !duplicateSuffix.Body.Contains("#"))
            {
                // A body with neither 0 nor # has no digit placeholder, so "x" would render as "x"
                // for every index and the search would never reach a new name. Past 999, "000"
                // still widens, so 1000 renders as "1000".
                format = "000";
            }
            return new StringBuilder().Append(baseFilename)
                                .Append(duplicateSuffix.PreSeparator) // pre separator is _ as default
                                .Append(index.ToString(format))
                                .Append(duplicateSuffix.PostSeparator) // post separator should always be blank
                                .Append("." + fileNameRule.Extension)
                                .ToString();
        }

        /// <summary>
        /// Blocks on the async IFileIO call.
        /// </summary>
        static bool FileExists(IFileIO fileUtil, string targetDir, string targetFileName)
        {
            var targetFilePath = Path.Combine(targetDir, targetFileName);
            // now check file exists or not
            return fileUtil.FileExists(targetFilePath).Result;
        }

        /// <summary>
        /// Returns the first free path of the form name_NNNN plus ext, starting at startNumber, or
        /// null once the index passes 9999. ext is appended as given, so it must carry its own dot.
        /// </summary>
        public static string GetOutputFileName(string filename, string dstDir, string ext = "", int startNumber = 0)
        {
            string outputFile;
            var fileUtil = RDI.Resolve<IFileIO>();

            var fileNameWithoutExe = Path.GetFileNameWithoutExtension(filename);
            // The length check uses index 1, which has the same four-digit width as every index up
            // to 9999. A limit of 259 characters keeps the full path below 260.
            if (Path.Combine(dstDir, fileNameWithoutExe + "_" + (1).ToString("0000") + ext).Length > 259)
            {
                // フォルダ作成時に、ファイル名長が260を超えてるケースがある場合はファイル名をGuidへ変更する
                fileNameWithoutExe = Guid.NewGuid().ToString("N");

                // A 32-character GUID ("N" format) is the shortest name tried. If even that is too
                // long, the call fails.
                if (Path.Combine(dstDir, fileNameWithoutExe + "_" + (1).ToString("0000") + ext).Length > 259)
                {
                    // Guid変更後も、ファイル名長が260を超える場合は　例外
                    throw new ElravoCoreException(ElravoCoreErrorCode.OutPutFileNumberOver);
                }
            }

            // 出力ファイル名が存在しない、最初の名前を被変で作成する。
            // 作成するテストファイルの上限数は少々無理があるが...。念のため
            var index = startNumber;
            while (true)
            {
                outputFile = Path.Combine(dstDir, fileNameWithoutExe + "_" + (index).ToString("0000") + ext);
                if (!fileUtil.FileExists(outputFile).Result)
                {
                    break;
                }
                index++;
                // For example, startNumber 0 with name_0000 through name_9999 all present returns
                // null.
                if (index > 9999)
                {
                    outputFile = null;
                    break;
                }
            }
            return outputFile;
        }
    }
}
