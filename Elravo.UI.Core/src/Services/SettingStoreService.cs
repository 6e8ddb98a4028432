/*
 * Persists settings and device data as serialized protocol buffer messages in files, and reads
 * them back. Save methods pick a file name from the constants and a directory: the user
 * application data directory, the workflow or import directory, or a per-device directory. They
 * then hand the message to SaveSettings, which serializes it to bytes for the data store. Load
 * methods read the bytes back, return null when nothing is read, and otherwise merge them into a
 * new builder. The current device icon is handled apart, as a file copied to a fixed path, and a
 * demo-mode device, when set, is returned in place of the stored current device.
 */
using System.IO;
using System.Linq;
using BfLogger;
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Libraries.Common;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// ??????????
    /// </summary>
    public class SettingStoreService : ISettingStoreService
    {
        #region Constant

        /// <summary>
        /// ?????????
        /// </summary>
        public static readonly string PhotoPrintSettingsName = "PhotoPrintSettings";
        /// <summary>
        /// ?????????????
        /// </summary>
        public static readonly string DocumentPrintSettingsName = "DocumentPrintSettings";
        /// <summary>
        /// ????????
        /// </summary>
        public static readonly string CloudPrintSettingsName = "CloudPrintSettings";
        /// <summary>
        /// ????????
        /// </summary>
        public static readonly string ScanSettingsName = "ScanSettings";
        /// <summary>
        /// ?????????
        /// </summary>
        public static readonly string ExportWorkflowSettingName = "ExportWorkflowSetting";
        /// <summary>
        /// ??????????
        /// </summary>
        public static readonly string CurrentDeviceSettingName = "CurrentDeviceSetting";
        /// <summary>
        /// ??????????
        /// </summary>
        public static readonly string CurrentDeviceIconFileName = "CurrentDeviceIcon.png";
        /// <summary>
        /// ??????
        /// </summary>
        public static readonly string PrintCapabilityName = "PrintCapability";
        /// <summary>
        /// ??????
        /// </summary>
        public static readonly string ScanCapabilityName = "ScanCapability";
        /// <summary>
        /// ?§Õ??????
        /// </summary>
        public static readonly string DeviceInfoCapabilityName = "DeviceInfoCapability";
        #endregion

        #region Field

        private readonly IDataStoreService dataStoreService;
        private readonly IFileService fileService;
        #endregion

        #region Constructor

        /// <summary>
        /// ??????
        /// </summary>
        /// <param name="dataStoreService"></param>
        /// <param name="fileService"></param>
        public SettingStoreService(IDataStoreService dataStoreService, IFileService fileService)
        {
            // Both services are injected and kept for the object's lifetime; every read, write,
            // copy and directory lookup in this class goes through them.
            this.dataStoreService = dataStoreService;
            this.fileService = fileService;
        }
        #endregion

        #region Implementation of ISettingStoreService



        #region Print

        /// <summary>
        /// ????????
        /// </summary>
        /// <param name="param">?????????</param>
        /// <param name="source">????</param>
        /// <returns>True:??????False???????</returns>
        public bool SavePrintSettings(PrintProviderParam param, PrintSource source)
        {
            // Each print source has its own file in the user data directory, so Photo, Document
            // and Cloud settings do not overwrite one another; any other source saves nothing and
            // returns false.
            switch (source)
            {
                case PrintSource.Photo:
                    return SaveUserSettings(PhotoPrintSettingsName, param);
                case PrintSource.Document:
                    return SaveUserSettings(DocumentPrintSettingsName, param);
                case PrintSource.Cloud:
                    return SaveUserSettings(CloudPrintSettingsName, param);
                default:
                    return false;
            }
        }

        /// <summary>
        /// ????????
        /// </summary>
        /// <param name="source">????</param>
        /// <returns>????????(??????????null)</returns>
        public PrintProviderParam LoadPrintSettings(PrintSource source)
        {
            // Maps the source to the same file names SavePrintSettings uses, so a load reads back
            // what that source last saved.
            var settingName = string.Empty;
            switch (source)
            {
                case PrintSource.Photo:
                    settingName = PhotoPrintSettingsName;
                    break;
                case PrintSource.Document:
                    settingName = DocumentPrintSettingsName;
                    break;
                case PrintSource.Cloud:
                    settingName = CloudPrintSettingsName;
                    break;
            }
            // A null buffer means the data store read nothing, and that null is passed on to the
            // caller.
            var buffer = LoadUserSettings(settingName);
            if (buffer == null)
            {
                return null;
            }

            // BuildPartial returns the merged message without checking required fields, so a
            // partly filled stored message still loads.
            var builder = PrintProviderParam.CreateBuilder();
            builder.MergeFrom(buffer);
            return builder.BuildPartial();
        }
        #endregion

        #region Scan

        /// <summary>
        /// ?????????
        /// </summary>
        /// <param name="param">??????</param>
        /// <returns>True:??????False??????</returns>
        public bool SaveScanSettings(ScanParam param)
        {
            // Scan settings have a single file, shared regardless of print source.
            return SaveUserSettings(ScanSettingsName, param);
        }

        /// <summary>
        /// ?????????
        /// </summary>
        /// <returns>?????(??????????null)</returns>
        public ScanParam LoadScanSettings()
        {
            var buffer = LoadUserSettings(ScanSettingsName);
            if (buffer == null)
            {
                return null;
            }

            // Same read pattern as the print loader: merge into a fresh builder and build without
            // the required-field check.
            var builder = ScanParam.CreateBuilder();
            builder.MergeFrom(buffer);
            return builder.BuildPartial();
        }

        #endregion

        #region ExportWorkflowSetting

        /// <summary>
        /// 保存导出工作流设置
        /// </summary>
        /// <param name="param">导出工作流设置</param>
        /// <returns>ture:正常完成 false：保存失败</returns>
        public bool SaveExportWorkflowSetting(ExportWorkflowSetting param)
        {
            return SaveUserSettings(ExportWorkflowSettingName, param);
        }

        /// <summary>
        /// 读取导出工作流设置
        /// </summary>
        ///  <returns>导出工作流设置（读取失败时返回null）</returns>
        public ExportWorkflowSetting LoadExportWorkflowSetting()
        {
            var buffer = LoadUserSettings(ExportWorkflowSettingName);
            if (buffer == null)
            {
                return null;
            }

            // Merged into a fresh builder and built with BuildPartial, like the other settings
            // loaders.
            var builder = ExportWorkflowSetting.CreateBuilder();
            builder.MergeFrom(buffer);
            return builder.BuildPartial();
        }
        #endregion

        #region CurrentDevice

        /// <summary>
        /// 当前設定デバイスを保存
        /// </summary>
        /// <param name="device">设备</param>
        /// <returns>True:正常完成False:保存失败</returns>
        public bool SaveCurrentDevice(DeviceInfoCapability device)
        {
            // The current device goes to the user data directory; LoadCurrentDevice reads it back
            // only when no demo device is set.
            return SaveUserSettings(CurrentDeviceSettingName, device);
        }

        #endregion
        #region Workflow

        /// <summary>
        /// 保存工作流
        /// </summary>
        /// <param name="saveName">保存名</param>
        /// <param name="workflow">工作流设定</param>
        /// <returns>True:正常完成False:保存失败</returns>
        public bool SaveWorkflow(string saveName, Workflow workflow)
        {
            // 以新的版本号再构建一次
            var applicationVersion = Mvx.Resolve<IApplicationInformationService>().GetVersion();
            // The message is copied into a builder and rebuilt so that the saved workflow records
            // the running application version; Build, unlike BuildPartial, throws if required
            // fields are unset.
            var workflowBuilder = Workflow.CreateBuilder(workflow);
            workflowBuilder.SetApplicationVersionWhenLastSave(applicationVersion);
            workflow = workflowBuilder.Build();

            // Only the Value of the write result is returned. SaveExportWorkflow instead hands the
            // caller the whole FileSystemResult, writes to a directory the caller chooses, and
            // does not stamp the version.
            return SaveSettings(this.dataStoreService.GetWorkflowDataDirectory(), saveName, workflow).Value;
        }

        /// <summary>
        /// 导出工作流
        /// </summary>
        /// <param name="directory">目录</param>
        /// <param name="saveName">保存名</param>
        /// <param name="workflow">工作流设定</param>
        /// <returns>True:正常完成False:保存失败</returns>
        public FileSystemResult<bool> SaveExportWorkflow(IDirectory directory, string saveName, Workflow workflow)
        {
            return this.SaveSettings(directory, saveName, workflow);
        }

        /// <summary>
        /// 读取工作流
        /// </summary>
        /// <param name="workflowFileName">工作流文件夹名</param>
        /// <param name="isImportWorkflow">bool:工作流导入判定</param>
        /// <returns>工作流(读取失败时返回null)</returns>
        public Workflow LoadWorkflow(string workflowFileName, bool isImportWorkflow = false)
        {
            // The flag picks between the import directory and the regular workflow directory; the
            // file name is used as given in either one.
            var directory = isImportWorkflow ? this.dataStoreService.GetImportWorkflowDataDirectory()
              : this.dataStoreService.GetWorkflowDataDirectory();
            var buffer = LoadSettings(directory, workflowFileName);
            if (buffer == null)
            {
                return null;
            }

            var builder = Workflow.CreateBuilder();
            // MergeFrom returns the builder, so the merge and BuildPartial chain in one
            // expression.
            return builder.MergeFrom(buffer).BuildPartial();
        }
        #endregion

        #region CurrentDeviceIcon

        /// <summary>
        /// 当前設定デバイスアイコンを保存
        /// </summary>
        /// <param name="iconPath">アイコンの保存先</param>
        /// <returns>正常か否か</returns>
        public FileSystemResult<bool> SaveCurrentDeviceIcon(string iconPath)
        {
            // The icon lives at one fixed path, CurrentDeviceIcon.png in the user data directory,
            // so saving a new device's icon replaces the previous one.
            var dest = this.GetCurrentDeviceIconSaveFilePath();
            // An existing icon is deleted before the copy; the delete's outcome is not checked,
            // and only the copy's result is returned.
            if (this.fileService.FileExists(dest))
            {
                this.fileService.Delete(dest);
            }

            return this.fileService.Copy(iconPath, dest, true);
        }

        /// <summary>
        /// 当前設定デバイスアイコンを読み出す
        /// </summary>
        /// <returns>アイコンの場所</returns>
        public string LoadCurrentDeviceIcon()
        {
            // Returns the path only when the file exists, so callers get null rather than a path
            // to a missing icon.
            var path = this.GetCurrentDeviceIconSaveFilePath();
            if (!this.fileService.FileExists(path))
            {
                return null;
            }

            return path;
        }

        private string GetCurrentDeviceIconSaveFilePath()
        {
            // Combines the user data directory's path with the fixed icon file name; both the save
            // and the load use this one path.
            return Path.Combine(this.GetCurrentDeviceIconSaveDirectory(), CurrentDeviceIconFileName);
        }

        private string GetCurrentDeviceIconSaveDirectory()
        {
            return this.dataStoreService.GetUserApplicationDataDirectory().Path;
        }
        #endregion

        #region LoadCurrentDevice

        /// <summary>
        /// 当前設定デバイスを読み出す
        /// </summary>
        /// <returns>机器の信息(读取失败时返回null)</returns>
        public DeviceInfoCapability LoadCurrentDevice()
        {
            // A demo-mode device, when the demo service supplies one, takes precedence over the
            // stored device; null falls through to the saved one.
            var deviceInfo = this.LoadDemoModeDevice();
            if (deviceInfo != null)
            {
                return deviceInfo;
            }

            return this.LoadUserCurrentDevice();
        }
        #endregion

        #region PrintCapability

        /// <summary>
        /// 打印能力を保存
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <param name="capability">印刷機能</param>
        /// <returns>True:正常完成False:保存失败</returns>
        public bool SavePrintCapability(DeviceInfoCapability device, PrintCapability capability)
        {
            // Capabilities are stored per device, in a directory that DataStoreServiceUtil derives
            // from the device info, so each device keeps its own PrintCapability file.
            var directory = this.GetDeviceDirectory(device);
            return SaveSettings(directory, PrintCapabilityName, capability).Value;
        }

        /// <summary>
        /// 打印能力を読出
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <returns>印刷機能(読取失敗時返回null)</returns>
        public PrintCapability LoadPrintCapability(DeviceInfoCapability device)
        {
            var directory = this.GetDeviceDirectory(device);
            var buffer = LoadSettings(directory, PrintCapabilityName);
            if (buffer == null)
            {
                return null;
            }
            // Built with BuildPartial, so missing required fields do not stop the load.
            var builder = PrintCapability.CreateBuilder();
            return builder.MergeFrom(buffer).BuildPartial();
        }
        #endregion

        #endregion

        #region CurrentDevice

        /// <summary>
        /// ユーザが保存しているデバイス情報の読み出し
        /// </summary>
        /// <returns>デバイス情報（読み取れなかった場合はnull）</returns>
        private DeviceInfoCapability LoadUserCurrentDevice()
        {
            var buffer = LoadUserSettings(CurrentDeviceSettingName);
            if (buffer == null)
            {
                return null;
            }

            var builder = DeviceInfoCapability.CreateBuilder();
            builder.MergeFrom(buffer);

            // Unlike the other loaders, this uses Build, which throws if the stored device info
            // lacks a required field rather than returning a partial message.
            return builder.Build();
        }

        /// <summary>
        /// デバイス情報のデモ用読み出し
        /// </summary>
        /// <returns>デバイス情報（設定されていない場合はnull）</returns>
        private DeviceInfoCapability LoadDemoModeDevice()
        {
            // Resolved from the MvvmCross container on each call, so the demo device is looked up
            // afresh every time LoadCurrentDevice runs.
            return Mvx.Resolve<IDemoModeService>().GetDeviceInfo();
        }
        #endregion

        #region Base
        /// <summary>
        /// ユーザーデータディレクトリに設定を保存
        /// </summary>
        /// <param name="settingsName">ファイル名</param>
        /// <param name="message">保存データ</param>
        /// <returns>保存ステータス</returns>
        private bool SaveUserSettings(string settingsName, IMessage message)
        {
            // Settings without their own directory go to the user application data directory, and
            // only the bool Value of the write result is kept.
            var directory = this.dataStoreService.GetUserApplicationDataDirectory();
            return SaveSettings(directory, settingsName, message).Value;
        }


        /// <summary>
        /// シリアライズした設定をファイルに保存
        /// </summary>
        /// <param name="directory">目錄</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="message">保存データ</param>
        /// <returns>データサービスのファイル保存処理の戻り値</returns>
        private FileSystemResult<bool> SaveSettings(IDirectory directory, string fileName, IMessage message)
        {
            // The stream starts with a capacity equal to the message's serialized size, and
            // ToArray copies exactly the bytes written, so the buffer holds the whole serialized
            // message.
            using (var stream = new MemoryStream(message.SerializedSize))
            {
                message.WriteTo(stream);
                var buffer = stream.ToArray();
                // The FileSystemResult comes straight from the data store, and the stream is
                // disposed after the write call returns.
                return this.dataStoreService.WriteToFile(directory, fileName, buffer);
            }
        }

        /// <summary>
        /// ユーザー情報設定の読み取り
        /// </summary>
        /// <param name="settingsName">ファイル名</param>
        /// <returns>保存データ</returns>
        private byte[] LoadUserSettings(string settingsName)
        {
            // Reads from the same directory that SaveUserSettings writes to, so a load finds a
            // save only when the names match.
            var directory = this.dataStoreService.GetUserApplicationDataDirectory();
            return LoadSettings(directory, settingsName);
        }

        /// <summary>設定の読み取りを行います。</summary>
        /// <param name="directory">目錄</param>
        /// <param name="fileName">読み込み対象のファイル名</param>
        /// <returns>シリアライズされたデータ</returns>
        private byte[] LoadSettings(IDirectory directory, string fileName)
        {
            // Returns whatever the data store reads, and callers treat null as no saved data.
            return this.dataStoreService.ReadFromFile(directory, fileName);
        }

        /// <summary>
        /// デバイス情報をもとに所持者のデータディレクトリを作成する
        /// </summary>
        /// <param name="device">所持者のデバイス情報</param>
        /// <returns>所持者のデータディレクトリ</returns>
        private IDirectory GetDeviceDirectory(DeviceInfoCapability device)
        {
            // Both overloads delegate to DataStoreServiceUtil, one keyed on the device info and
            // one on a unique id string.
            return DataStoreServiceUtil.GetDeviceDirectory(this.dataStoreService, device);
        }

        /// <summary>
        /// デバイス情報をもとに所持者のデータディレクトリを作成する
        /// </summary>
        /// <param name="deviceUniqueId">所持者のデバイスのユニークID</param>
        /// <returns>所持者のデータディレクトリ</returns>
        private IDirectory GetDeviceDirectory(string deviceUniqueId)
        {
            return DataStoreServiceUtil.GetDeviceDirectory(this.dataStoreService, deviceUniqueId);
        }


        #endregion
    }
}
