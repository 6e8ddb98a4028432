/*
 * Declares access to the application's storage areas, each handed out as an IDirectory, plus
 * generic operations on them. These find or create a child directory, delete a normal or sandbox
 * directory, and read or write a named file from bytes or a stream. Writes report their outcome as
 * FileSystemResult<bool>, and the stream overload is asynchronous.
 */
using System.IO;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IDataStoreService
    {
        IDirectory GetUserApplicationDataDirectory();
        IDirectory GetWorkflowDataDirectory();
        IDirectory GetImportWorkflowDataDirectory();
        IDirectory GetButtonRegistrationDataDirectory();
        IDirectory GetDeviceMgrDirectory();
        IDirectory GetScanToAppInfoDirectory();
        IDirectory GetDeviceDirectory();
        IDirectory GetJalveVikDirectory();
        IDirectory GetScanToCloudSettingDirectory();
        IDirectory GetTempDirectory();
        IDirectory GetCacheDirectory();
        IDirectory GetPrintDirectory();
        IDirectory GetWarningNotificationDirectory();

        /// <summary>
        /// createIfNotExists decides whether a missing child named directoryName under parent is
        /// created or not.
        /// </summary>
        IDirectory GetDirectory(IDirectory parent, string directoryName, bool createIfNotExists);
        bool DeleteDirectory(IDirectory directory);
        bool DeleteSandboxDirectory(IDirectory directory);
        FileSystemResult<bool> WriteToFile(IDirectory directory, string filename, byte[] bytes);
        byte[] ReadFromFile(IDirectory directory, string filename);
        /// <summary>
        /// This overload returns a Task, so callers must await it before relying on the written
        /// file or its result.
        /// </summary>
        Task<FileSystemResult<bool>> WriteToFile(IDirectory directory, string filename, Stream stream);

        IDirectory GetOfferingDirectory();
        IDirectory GetPotosAccountDirectory();
        IDirectory GetAccessTokensDirectory();
        IDirectory GetRefreshTokenDirectory();
    }
}
