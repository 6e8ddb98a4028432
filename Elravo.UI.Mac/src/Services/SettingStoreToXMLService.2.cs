/*
 * Stores three settings objects as XML files named ScanSaveSetting, ApplicationSetting and
 * WorkflowSetting, with no extension, directly inside the user application data folder from
 * IDataStoreService. Every operation looks that folder up again, and with DataStoreService the
 * lookup creates the folder if it is missing. Scan-save and application settings catch exceptions
 * and report failure as false or null. Workflow settings use XmlUtility's result-returning
 * overloads with WorkflowSetting.KnownTypes and report a FileSystemError.
 */
using System;
using System.IO;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services
{
    public class SettingStoreToXMLService : ISettingStoreToXMLService
    {
        readonly IDataStoreService dataStoreService;
        readonly string scanSaveSetting = "ScanSaveSetting";
        readonly string workflowSetting = "WorkflowSetting";
        readonly string applicationSetting = "ApplicationSetting";

        /// <summary>
        /// This is the same path that SaveWorkflowSetting and LoadWorkflowSetting write and read.
        /// </summary>
        public string WorkflowSettingFilePath {
            get {
                return Path.Combine (
                    dataStoreService.GetUserApplicationDataDirectory ().Path,
                    workflowSetting);
            }
        }

        public SettingStoreToXMLService(IDataStoreService dataStoreService)
        {
            this.dataStoreService = dataStoreService;
        }

        #region ScanSaveSetting
        /// <summary>
        /// Any exception from serialization or file access becomes false; nothing is thrown to the
        /// caller.
        /// </summary>
        public bool SaveScanSaveSetting(ScanSaveSetting param)
        {
            var filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, scanSaveSetting);

            try
            {
                XmlUtility.SaveToFile(filePath, param, typeof(ScanSaveSetting));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Any exception thrown while loading gives null, so callers must handle a null setting.
        /// </summary>
        public ScanSaveSetting LoadScanSaveSetting()
        {
            var filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, scanSaveSetting);

            try
            {
                return XmlUtility.LoadFromFile<ScanSaveSetting>(filePath);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion ScanSaveSetting

        #region ApplicationSetting
        public bool SaveApplicationSetting(ApplicationSetting param)
        {
            try
            {
                XmlUtility.SaveToFile(GetApplicationSettingPath(), param, typeof(ApplicationSetting));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public ApplicationSetting LoadApplicationSetting()
        {
            try
            {
                return XmlUtility.LoadFromFile<ApplicationSetting>(GetApplicationSettingPath());
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes through the caller's IFileService and returns whatever that service reports.
        /// </summary>
        public bool DeleteApplicationSetting(IFileService fileService)
        {
            return fileService.Delete(GetApplicationSettingPath());
        }

        /// <summary>
        /// Save, load and delete all use this path, so all three target the same file.
        /// </summary>
        string GetApplicationSettingPath()
        {
            return Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, applicationSetting);
        }
        #endregion ApplicationSetting

        #region WorkflowSetting
        public FileSystemError SaveWorkflowSetting(WorkflowSetting param)
        {
            var filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, workflowSetting);

            // Only the error code of the save result is returned; FileSystemError.None means
            // success.
            return XmlUtility.SaveToFile(filePath, WorkflowSetting.KnownTypes, param).Error;
        }

        /// <summary>
        /// Never returns null: an error, or a load that yields no value, falls back to a newly
        /// constructed WorkflowSetting.
        /// </summary>
        public WorkflowSetting LoadWorkflowSetting()
        {
            var filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, workflowSetting);

            var loadResult = XmlUtility.LoadFromFile<WorkflowSetting>(filePath, WorkflowSetting.KnownTypes);
            if (loadResult.Error == FileSystemError.None)
            {
                var workflowSetting = loadResult.Value;
                if (workflowSetting != null)
                {
                    return workflowSetting;
                }
            }

            return new WorkflowSetting();
        }
        #endregion WorkflowSetting
    }
}
