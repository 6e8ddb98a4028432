using System;
using System.IO;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services {
    /// <summary>
    /// Stores each setting as a file with a fixed, extension-less name in the user application data
    /// directory. Workflow settings use DataContractSerializer; the other three use XmlSerializer.
    /// A file written one way cannot be read the other way.
    /// </summary>
    public class SettingStoreToXMLService : ISettingStoreToXMLService {
        private readonly IDataStoreService dataStoreService;

        private readonly string scanSaveSetting = "ScanSaveSetting";
        private readonly string workflowSetting = "WorkflowSetting";
        private readonly string applicationSetting = "ApplicationSetting";
        private readonly string remainingPageSetting = "RemainingPageSetting";

        /// <summary>
        /// Same path that SaveWorkflowSetting and LoadWorkflowSetting build.
        /// </summary>
        public string WorkflowSettingFilePath => Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path,
            workflowSetting);

        public SettingStoreToXMLService(IDataStoreService dataStoreService) {
            this.dataStoreService = dataStoreService;
        }

        /// <summary>
        /// Save the ScanSaveSetting.
        /// </summary>
        /// <param name="param"></param>
        /// <returns>If it saved successfully : true, if an error is occurred : false</returns>
        public bool SaveScanSaveSetting(ScanSaveSetting param) {
            string filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, scanSaveSetting);
            try {
                XmlUtility.SaveToFile(filePath, param, typeof(ScanSaveSetting));
                return true;
            }
            catch (Exception) {
                // Any exception, including a missing directory or a serialization error, becomes
                // false.
                return false;
            }
        }

        /// <summary>
        /// Load the ScanSaveSetting.
        /// </summary>
        /// <returns>The instance of ScanSaveSetting.denotes the loaded setting data.If an error is occurred , denotes null.</returns>
        public ScanSaveSetting LoadScanSaveSetting() {
            string filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, scanSaveSetting);
            try {
                return XmlUtility.LoadFromFile<ScanSaveSetting>(filePath);
            }
            catch (Exception) {
                // Returns null when the file is missing, because XmlUtility.LoadFromFile throws
                // FileNotFoundException, and also when it cannot be read. Callers must check for
                // null.
                return null;
            }
        }

        /// <summary>
        /// Save the ApplicationSetting.
        /// </summary>
        /// <param name="param"></param>
        /// <returns>If it saved successfully : true, if an error is occurred : false</returns>
        public bool SaveApplicationSetting(ApplicationSetting param) {
            try {
                XmlUtility.SaveToFile(GetApplicationSettingPath(), param, typeof(ApplicationSetting));
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Load ApplicationSetting.
        /// </summary>
        /// <returns>The instance of ApplicationSetting.denotes the loaded setting data.If an error is occurred , denotes null.</returns>
        public ApplicationSetting LoadApplicationSetting() {
            try {
                return XmlUtility.LoadFromFile<ApplicationSetting>(GetApplicationSettingPath());
            }
            catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Delete ApplicationSetting.
        /// </summary>
        /// <returns>If it is successful, true, if an error is occurred ,false</returns>
        public bool DeleteApplicationSetting(IFileService fileService) {
            // The result comes from fileService; no exception handling is done here.
            return fileService.Delete(GetApplicationSettingPath());
        }

        private string GetApplicationSettingPath() {
            return Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, applicationSetting);
        }

        /// <summary>
        ///  Save the WorkflowAction.
        /// </summary>
        /// <param name="param">a class that saves that action settings of Workflow.</param>
        /// <returns>If it is succeed -> FileSystemError.Ok, if an error is occurred. FileSystemError.*</returns>
        public FileSystemError SaveWorkflowSetting(WorkflowSetting param) {
            var filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path,
                workflowSetting);

            // Must use the same KnownTypes as LoadWorkflowSetting, or derived types saved here
            // will fail to load.
            var result = XmlUtility.SaveToFile(filePath, WorkflowSetting.KnownTypes, param);
            return result.Error;
        }

        /// <summary>
        /// Load list of WorkflowAction.
        /// </summary>
        /// <returns>succeed -> WorkflowSetting, if an error is occurred -> a new WorkflowSetting</returns>
        public WorkflowSetting LoadWorkflowSetting() {
            var filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path,
                workflowSetting);
            var result = XmlUtility.LoadFromFile<WorkflowSetting>(filePath, WorkflowSetting.KnownTypes);

            // An Ok result with a null value counts as a failure too.
            if (result.Error == FileSystemError.OK && result.Value != null) return result.Value;

            // A missing file, an unreadable file and a null value all give an empty setting, so
            // callers cannot tell them apart.
            return new WorkflowSetting();
        }

        /// <summary>
        /// Save the RemainingPageSetting.
        /// </summary>
        /// <param name="param"></param>
        /// <returns>If it saved successfully : true, if an error is occurred : false</returns>
        public bool SaveRemainingPageSetting(RemainingPageSetting param) {
            try {
                XmlUtility.SaveToFile(GetRemainingPageSettingPath(), param, typeof(RemainingPageSetting));
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Load RemainingPageSetting.
        /// </summary>
        /// <returns>The instance of RemainingPageSetting.denotes the loaded setting data.If an error is occurred , denotes a new instance.</returns>
        public RemainingPageSetting LoadRemainingPageSetting() {
            try {
                return XmlUtility.LoadFromFile<RemainingPageSetting>(GetRemainingPageSettingPath());
            }
            catch (Exception) {
                // Unlike the scan and application loaders, a failure here gives a new default
                // instance, never null.
                return new RemainingPageSetting();
            }
        }

        /// <summary>
        /// Delete RemainingPageSetting.
        /// </summary>
        /// <returns>If it is successful, true, if an error is occurred ,false</returns>
        public bool DeleteRemainingPageSetting(IFileService fileService) {
            return fileService.Delete(GetRemainingPageSettingPath());
        }

        private string GetRemainingPageSettingPath() {
            return Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, remainingPageSetting);
        }

        /// <summary>
        /// The supplies last read from the current device, saved so that the home screen can compare the next
        /// reading with them; stored like the remaining-page setting, beside it.
        /// </summary>
        public bool SaveCurrentDeviceSupplyStatus(System.Collections.Generic.List<Elravo.Functions.Device.DeviceStatus.SupplyStatus> supplyStatusList) {
            try {
                XmlUtility.SaveToFile(GetCurrentDeviceSupplyStatusPath(), supplyStatusList, typeof(System.Collections.Generic.List<Elravo.Functions.Device.DeviceStatus.SupplyStatus>));
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        public System.Collections.Generic.List<Elravo.Functions.Device.DeviceStatus.SupplyStatus> LoadCurrentDeviceSupplyStatus() {
            try {
                return XmlUtility.LoadFromFile<System.Collections.Generic.List<Elravo.Functions.Device.DeviceStatus.SupplyStatus>>(GetCurrentDeviceSupplyStatusPath());
            }
            catch (Exception) {
                return null;
            }
        }

        private string GetCurrentDeviceSupplyStatusPath() {
            return Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, "CurrentDeviceSupplyStatus");
        }
    }
}
