// Norvirex.AppDevKit.Scan (written from its callers: ScanTicket, ScanResultProcessor, SDKDLLWrapper, the ADK converters): where and how scanned pages are saved.
using System.IO;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// File transfer settings of a scan ticket.
    /// </summary>
    [DataContract]
    public class FileTransfer
    {
        public enum MultiplePagesSave
        {
            Unknown,
            SinglePageToOneFile,
            AllPagesToOneFile,
            // Named by Elravo.ADK (037/048) and not held above
            MultipleFile = 3,
            OneFile = AllPagesToOneFile,
            SingleFile = SinglePageToOneFile,

        }

        public enum FileNameRule
        {
            Unknown,
            None,
            Date,
            Time,
            Serial,
            // Named by Elravo.ADK (037/048) and not held above
            ByDateTime = 9,
            ByDateTimeNoSeconds = 5,
            ByDateTimeWithCounter = 6,
            ByFileName = None,
            ByFileNameWithCounter = Serial,

        }

        public enum NameDuplicateRule
        {
            Unknown,
            NotSave,
            Overwrite,
            AutoSerial,
            // Named by Elravo.ADK (037/048) and not held above
            Append = 4,
            Cancel = NotSave,
            Numbering = AutoSerial,

        }

        [DataMember]
        public MultiplePagesSave SaveMethod { get; set; }

        [DataMember]
        public FileType TransferFileType { get; set; }

        /// <summary>
        /// Null means the ticket's cache folder.
        /// </summary>
        public DirectoryInfo SaveFolder { get; set; }

        [DataMember]
        public string BaseFileName { get; set; }

        [DataMember]
        public FileNameRule NameRule { get; set; }

        [DataMember]
        public NameDuplicateRule DuplicateRule { get; set; }

        /// <summary>
        /// One JPEG file per page, named "Scan" with a serial number, numbered on when the name is taken.
        /// </summary>
        public FileTransfer()
        {
            SaveMethod = MultiplePagesSave.SinglePageToOneFile;
            TransferFileType = FileType.JPEG;
            SaveFolder = null;
            BaseFileName = "Scan";
            NameRule = FileNameRule.Serial;
            DuplicateRule = NameDuplicateRule.AutoSerial;
        }

        public FileTransfer(FileTransfer setting)
        {
            SaveMethod = setting.SaveMethod;
            TransferFileType = setting.TransferFileType;
            SaveFolder = setting.SaveFolder;
            BaseFileName = setting.BaseFileName;
            NameRule = setting.NameRule;
            DuplicateRule = setting.DuplicateRule;
        }
    }
}
