/*
 * Converts file naming rules between a local flag-based form and the protocol-buffer FileNameRule
 * descriptor. Building a descriptor lays out ordered name blocks (base name, optional timestamp,
 * optional zero-padded number), a fixed duplicate-name suffix and an extension without its leading
 * dot. Reading a descriptor back recovers the base name and flags by scanning block types. The
 * obsolete FileSaveSetting pairs such a rule with a file type and output directory and converts
 * the group to and from its own descriptor, using FileTypeManager for the file type.
 */
using System;

using Google.ProtocolBuffers;

namespace Elravo.UI.Core.ValueObjects
{
    public class FileNameRule
    {
        /// <summary>
        /// Both strings go into the descriptor as block bodies; this code never formats a time or
        /// number with them.
        /// </summary>
        public static readonly string DateFormat = "yyyy-MM-dd_HHmmss";
        public static readonly string SuffixNumberFormat = "000";

        private string baseName;
        private string extension;
        /// <summary>
        /// Has no public accessor, so it is only visible through the descriptor from
        /// ConvertFileNameRule, where it decides whether a TIME_INDICATED block is added.
        /// </summary>
        private bool includesDateTime;
        private bool includesSuffixNumber;
        private bool isAdvancedMode;
        private bool includesInvariantDateTime;

        public string BaseName
        {
            get { return baseName; }
            set { baseName = value; }
        }

        public string Extension
        {
            get { return extension; }
            set { extension = value; }
        }

        public bool IncludesSuffixNumber
        {
            get { return includesSuffixNumber; }
            set { includesSuffixNumber = value; }
        }
        public bool IncludesInvariantDateTime
        {
            get { return includesInvariantDateTime; }
            set { includesInvariantDateTime = value; }
        }

        public FileNameRule(
            string baseName,
            string extension,
            bool includesDateTime,
            bool includesSuffixNumber = true,
            bool isAdvancedMode = false,
            bool includesInvariantDateTime = false)
        {
            this.baseName = baseName;
            this.extension = extension;
            this.includesDateTime = includesDateTime;
            this.includesSuffixNumber = includesSuffixNumber;
            this.isAdvancedMode = isAdvancedMode;
            this.includesInvariantDateTime = includesInvariantDateTime;
        }

        public FileNameRule(
            string baseName,
            FileType fileType,
            bool includesDateTime,
            bool includesSuffixNumber = true,
            bool isAdvancedMode = false,
            bool includesInvariantDateTime = false)
        {
            this.baseName = baseName;
            // The extension is the file type's first listed extension, falling back to the first
            // JPEG extension when the type lists none.
            this.extension = GetExtension(fileType);
            this.includesDateTime = includesDateTime;
            this.includesSuffixNumber = includesSuffixNumber;
            this.isAdvancedMode = isAdvancedMode;
            this.includesInvariantDateTime = includesInvariantDateTime;
        }

        /// <summary>
        /// A descriptor cannot supply advanced mode, so the caller passes it and it defaults to
        /// false. The extension is taken as stored, which CreateNamingRules keeps without a leading
        /// dot.
        /// </summary>
        public FileNameRule(Common.Descriptor.Element.FileNameRule fileNameRules, bool isAdvancedMode = false)
        {
            baseName = GetBaseName(fileNameRules);
            extension = fileNameRules.Extension;
            includesDateTime = IsIncludingDateTime(fileNameRules);
            includesSuffixNumber = IsIncludingSuffixNumber(fileNameRules);
            this.isAdvancedMode = isAdvancedMode;
            includesInvariantDateTime = fileNameRules.IncludesInvariantDateTime;
        }

        public Common.Descriptor.Element.FileNameRule ConvertFileNameRule()
        {
            return CreateNamingRules();
        }

        private static string GetExtension(FileType fileType)
        {
            // The JPEG extension is fetched first as the fallback and is replaced whenever the
            // requested type lists at least one extension.
            string extension = FileTypeManager.GetExtensionList(FileType.Jpeg)[0];
            var extensionList = FileTypeManager.GetExtensionList(fileType);
            if (extensionList.Count > 0)
            {
                extension = extensionList[0];
            }
            return extension;
        }

        private Common.Descriptor.Element.FileNameRule CreateNamingRules()
        {
            return CreateNamingRules(
                this.baseName,
                this.extension,
                this.includesDateTime,
                this.includesSuffixNumber,
                this.isAdvancedMode,
                this.includesInvariantDateTime);
        }

        private static bool IsIncludingDateTime(Common.Descriptor.Element.FileNameRule rule)
        {
            // Returns true as soon as any block is TIME_INDICATED, wherever it sits in the list;
            // block bodies are not checked.
            foreach (var nameBlock in rule.NameBlockList)
            {
                if (nameBlock.NamingType.Equals(Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.TIME_INDICATED))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsIncludingSuffixNumber(Common.Descriptor.Element.FileNameRule rule)
        {
            // The duplicate-name suffix is also LEADING_ZEROES but is not in NameBlockList, so
            // only the numbered block added for includesSuffixNumber is found here.
            foreach (var nameBlock in rule.NameBlockList)
            {
                if (nameBlock.NamingType.Equals(Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.LEADING_ZEROES))
                {
                    return true;
                }
            }
            return false;
        }

        public static string GetBaseName(Common.Descriptor.Element.FileNameRule rule)
        {
            // Returns the body of the first PLAIN_TEXT or MULTIPLE_FILE block in list order, so a
            // descriptor built here gives back the baseName it was built with. With neither type
            // present the result is an empty string.
            foreach (var nameBlock in rule.NameBlockList)
            {
                if (nameBlock.NamingType.Equals(Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.PLAIN_TEXT))
                {
                    return nameBlock.Body;
                }
                if (nameBlock.NamingType.Equals(Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.MULTIPLE_FILE))
                {
                    return nameBlock.Body;
                }
            }
            return string.Empty;
        }

        public static Common.Descriptor.Element.FileNameRule CreateNamingRules(
            string baseName,
            string extension,
            bool includesDateTime,
            bool includesSuffixNumber = true,
            bool isAdvancedMode = false,
            bool includesInvariantDateTime = false)
        {
            var builder = Common.Descriptor.Element.FileNameRule.CreateBuilder();
            // Blocks follow their order in the name: base name, then timestamp, then number with
            // an underscore before it. For baseName "Scan" with both flags on, the bodies are
            // "Scan", "yyyy-MM-dd_HHmmss" and "000" (pre-separator "_").
            builder.AddNameBlock(CreateNameBlock(Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.MULTIPLE_FILE, baseName));
            if (includesDateTime)
            {
                builder.AddNameBlock(CreateNameBlock(Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.TIME_INDICATED, DateFormat));
            }
            if (includesSuffixNumber)
            {
                builder.AddNameBlock(CreateNameBlock(Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.LEADING_ZEROES, SuffixNumberFormat, "_"));
            }
            builder.SetIncludesInvariantDateTime(includesInvariantDateTime);
            // Every descriptor gets the same duplicate-name suffix, a LEADING_ZEROES block with
            // body "#" wrapped in parentheses, whatever the flags are.
            builder.SetNameDuplicateSuffix(CreateNameBlock(Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.LEADING_ZEROES, "#", "(", ")"));
            // Drops one leading dot, so ".pdf" and "pdf" are both stored as "pdf". A null
            // extension throws at this call.
            if (extension.StartsWith("."))
            {
                builder.SetExtension(extension.Substring(1));
            }
            else {
                builder.SetExtension(extension);
            }
            return builder.Build();
        }

        private static Common.Descriptor.Element.NameBlock CreateNameBlock(
            Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum namingType,
            string body,
            string preSeparator = "",
            string postSeparator = "")
        {
            // Separators default to empty strings, so both separator fields are always set on the
            // built block.
            return Common.Descriptor.Element.NameBlock.CreateBuilder()
                .SetNamingType(namingType)
                .SetBody(body)
                .SetPreSeparator(preSeparator)
                .SetPostSeparator(postSeparator)
                .Build();
        }
    }

    /// <summary>
    /// 廃止予定
    /// </summary>
    [Obsolete("廃止予定")]
    public class FileSaveSetting
    {
        public FileType fileType;
        public FileNameRule fileNameRule;
        public string destinationDirectory;

        public FileSaveSetting(Common.Descriptor.Application.FileSaveSetting setting) {
            // The rule is read with advanced mode off, since this constructor passes no flag for
            // it.
            fileNameRule = new FileNameRule(setting.FileNameRule);
            fileType = FileTypeManager.ConvertFileType(setting.FileTypeOption);
            destinationDirectory = setting.OutputDirectory;
        }

        public FileSaveSetting(FileType fileType, FileNameRule fileNameRule, string destinationDirectory)
        {
            this.fileType = fileType;
            this.fileNameRule = fileNameRule;
            this.destinationDirectory = destinationDirectory;
        }

        public Common.Descriptor.Application.FileSaveSetting CreateFileSaveSetting()
        {
            var builder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder();
            builder.SetFileNameRule(fileNameRule.ConvertFileNameRule());
            // The file type goes back through FileTypeManager's opposite conversion, mirroring the
            // descriptor constructor.
            builder.SetFileTypeOption(FileTypeManager.ConvertFileType(fileType));
            builder.SetOutputDirectory(destinationDirectory);
            return builder.Build();
        }
    }
}
