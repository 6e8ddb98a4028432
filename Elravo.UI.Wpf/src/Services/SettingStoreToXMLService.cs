/*
 * Saves and loads several setting objects as XML files in the user application-data directory that
 * IDataStoreService reports, each under a fixed file name with no extension. ScanSaveSetting,
 * ApplicationSetting, RemainingPageSetting and the supply-status list go through XmlUtility's
 * XmlSerializer methods, and any failure becomes false on save or null on load. WorkflowSetting
 * goes through the DataContractSerializer overloads, which return a FileSystemError instead of
 * throwing. The directory is requested again on every call, so each path follows whatever the
 * data-store service returns at that moment. Only the injected service and the file-name strings
 * are shared between calls.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Collections;

using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.Functions.Device;

namespace Elravo.UI.Wpf.Services
{
    public class SettingStoreToXMLService : ISettingStoreToXMLService
    {
        #region fields
        private readonly IDataStoreService dataStoreService;
        /// <summary>
        /// File names joined to the data directory as they stand, e.g. the scan setting is written
        /// to &lt;data dir&gt;\ScanSaveSetting with no .xml suffix.
        /// </summary>
        private readonly string scanSaveSetting = "ScanSaveSetting";
        private readonly string workflowSetting = "WorkflowSetting";
        private readonly string applicationSetting = "ApplicationSetting";
        private readonly string remainingPageSetting = "RemainingPageSetting";
        #endregion

        public SettingStoreToXMLService(IDataStoreService dataStoreService)
        {
            this.dataStoreService = dataStoreService;
        }

        /// <summary>
        /// Builds the same path that SaveWorkflowSetting and LoadWorkflowSetting build inline, so
        /// callers can find the file without reading it.
        /// </summary>
        public string WorkflowSettingFilePath => Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, this.workflowSetting);

        #region method
        public bool SaveScanSaveSetting(ScanSaveSetting param)
        {
            string filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, this.scanSaveSetting);

            // Every exception ends in the catch below, whether it is a missing directory, a denied
            // write or a type XmlSerializer rejects, so the caller gets only false and cannot tell
            // the causes apart.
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
        public ScanSaveSetting LoadScanSaveSetting()
        {
            // XmlUtility.LoadFromFile throws FileNotFoundException for an absent file, and that is
            // caught here too. A first run therefore yields null, the same as a corrupt file.
            string filePath = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, this.scanSaveSetting);

            try
            {
                ScanSaveSetting ret;
                ret = XmlUtility.LoadFromFile<ScanSaveSetting>(filePath);

                return ret;
            }
            catch (Exception)
            {
                return null;
            }
        }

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
        /// <summary>
        /// Returns null when the file is absent, unreadable or malformed. It also returns null when
        /// the root element deserializes to something other than ApplicationSetting, because of the
        /// "as" cast in XmlUtility.
        /// </summary>
        public ApplicationSetting LoadApplicationSetting()
        {
            try
            {
                ApplicationSetting ret = null;

                ret = XmlUtility.LoadFromFile<ApplicationSetting>(GetApplicationSettingPath());

                return ret;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Deletion goes to the caller's IFileService, and its result is passed through unchanged.
        /// There is no try/catch here, unlike the save and load methods.
        /// </summary>
        public bool DeleteApplicationSetting(IFileService fileService)
        {
            return fileService.Delete(GetApplicationSettingPath());
        }

        private string GetApplicationSettingPath()
        {
            return Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, this.applicationSetting);
        }

        /// <summary>
        /// Only the error code reaches the caller, with FileSystemError.None meaning the write
        /// succeeded. WorkflowSetting.KnownTypes is handed to the DataContractSerializer so types
        /// in the graph beyond the declared ones can be written, and loading must pass the same
        /// list.
        /// </summary>
        public FileSystemError SaveWorkflowSetting(WorkflowSetting param)
        {
            return XmlUtility.SaveToFile(Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, this.workflowSetting), WorkflowSetting.KnownTypes, param).Error;
        }
        public WorkflowSetting LoadWorkflowSetting()
        {
            var result = XmlUtility.LoadFromFile<WorkflowSetting>(Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, this.workflowSetting), WorkflowSetting.KnownTypes);
            // A result counts only when there is no error and the value is non-null. A null value
            // with None happens when the root is not a WorkflowSetting.
            if (result.Error == FileSystemError.None)
            {
                var value = result.Value;
                if (value != null)
                {
                    return value;
                }
            }
            // Never returns null. A missing file, a read error and unparseable content all give a
            // new default WorkflowSetting, so callers cannot tell these apart from a fresh
            // install.
            return new WorkflowSetting();
        }
        #endregion

        #region RemainingPageSetting
        public bool SaveRemainingPageSetting(RemainingPageSetting param)
        {
            try
            {
                XmlUtility.SaveToFile(GetRemainingPageSettingPath(), param, typeof(RemainingPageSetting));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same contract as LoadApplicationSetting: null for an absent, unreadable or mismatched
        /// file.
        /// </summary>
        public RemainingPageSetting LoadRemainingPageSetting()
        {
            try
            {
                RemainingPageSetting ret = null;
                ret = XmlUtility.LoadFromFile<RemainingPageSetting>(GetRemainingPageSettingPath());
                return ret;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Delegates to the caller's IFileService and returns its result as is.
        /// </summary>
        public bool DeleteRemainingPageSetting(IFileService fileService)
        {
            return fileService.Delete(GetRemainingPageSettingPath());
        }

        private string GetRemainingPageSettingPath()
        {
            return Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, this.remainingPageSetting);
        }
        #endregion

        #region CurrentDeviceSupplyStatus
        // The supplies last read from the current device, saved so that the home screen can compare the next reading
        // with them; stored like the remaining-page setting, beside it.
        public bool SaveCurrentDeviceSupplyStatus(List<DeviceStatus.SupplyStatus> supplyStatusList)
        {
            try
            {
                // The declared type passed to XmlSerializer is the list type itself, so the root
                // element is the list and each SupplyStatus is an item under it.
                XmlUtility.SaveToFile(GetCurrentDeviceSupplyStatusPath(), supplyStatusList, typeof(List<DeviceStatus.SupplyStatus>));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public List<DeviceStatus.SupplyStatus> LoadCurrentDeviceSupplyStatus()
        {
            try
            {
                // Null on any failure, including a file that was never saved. An empty list that
                // was saved reads back as a list, not null.
                return XmlUtility.LoadFromFile<List<DeviceStatus.SupplyStatus>>(GetCurrentDeviceSupplyStatusPath());
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string GetCurrentDeviceSupplyStatusPath()
        {
            // This file name is written inline rather than kept in a field like the others.
            return Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, "CurrentDeviceSupplyStatus");
        }
        #endregion
    }

    /// <summary>
    /// Offers two pairs of file helpers. The XmlSerializer pair throws and leaves handling to the
    /// caller. The DataContractSerializer pair takes known types and turns exceptions into a
    /// FileSystemResult carrying a FileSystemError.
    /// </summary>
    public class XmlUtility
    {
        #region DataContractSerializer
        public static T LoadFromFile<T>(string filePath) where T : class
        {
            T o = default(T);

            // The serializer is built before the existence check. A type XmlSerializer cannot
            // handle therefore throws InvalidOperationException here, even when the file is
            // absent.
            var xmlSerializer = new XmlSerializer(typeof(T));

            // An absent file is reported by throwing, not by returning null. Callers that want
            // null must catch it, as the setting loaders do.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException();
            }

            using (System.IO.FileStream fs = new FileStream(filePath, FileMode.Open))
            {
                // The "as" cast gives null when the stream's root maps to another type.
                o = xmlSerializer.Deserialize(fs) as T;
            }

            return o;
        }

        public static FileSystemResult<T> LoadFromFile<T>(string filePath, IEnumerable<Type> knownTypes) where T : class
        {
            // FileNotFoundException, DirectoryNotFoundException and PathTooLongException derive
            // from IOException, so they must be caught before the IOException clause. The final
            // clause maps everything left, including SerializationException from bad XML, to
            // Unexpected.
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T), knownTypes);
                using (FileStream stream = File.OpenRead(filePath))
                {
                    // A root of the wrong type yields a null value with FileSystemError.None,
                    // which is why LoadWorkflowSetting checks both.
                    return new FileSystemResult<T>(serializer.ReadObject(stream) as T, FileSystemError.None);
                }
            }
            catch (FileNotFoundException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.FileNotFound);
            }
            catch (DirectoryNotFoundException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.DirectoryNotFound);
            }
            catch (PathTooLongException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.PathTooLong);
            }
            catch (NotSupportedException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.NotSupported);
            }
            catch (UnauthorizedAccessException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.NoPermission);
            }
            catch (IOException)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.IOException);
            }
            catch (Exception)
            {
                return new FileSystemResult<T>(default(T), FileSystemError.Unexpected);
            }
        }
#endregion
#region simpleSerializer
        /// <summary>
        /// XmlWriter.Create creates the file or overwrites an existing one. Exceptions propagate to
        /// the callers, which catch them.
        /// </summary>
        public static void SaveToFile(string filePath, object obj, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            XmlWriterSettings settings = new XmlWriterSettings();
            // Keeps the XML declaration at the top of the file.
            settings.OmitXmlDeclaration = false;

            using (XmlWriter writer = XmlWriter.Create(filePath, settings))
            {
                serializer.Serialize(writer, obj);
            }
        }

        /// <summary>
        /// File.Create replaces an existing file. The bool value is true only together with
        /// FileSystemError.None, and a missing parent folder comes back as DirectoryNotFound.
        /// </summary>
        public static FileSystemResult<bool> SaveToFile<T>(string filePath, IEnumerable<Type> knownTypes, T graph) where T : class
        {
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T), knownTypes);
                using (FileStream stream = File.Create(filePath))
                {
                    serializer.WriteObject(stream, graph);
                }
                return new FileSystemResult<bool>(true, FileSystemError.None);
            }
            catch (DirectoryNotFoundException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.DirectoryNotFound);
            }
            catch (PathTooLongException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.PathTooLong);
            }
            catch (NotSupportedException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.NotSupported);
            }
            catch (UnauthorizedAccessException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.NoPermission);
            }
            catch (IOException)
            {
                return new FileSystemResult<bool>(false, FileSystemError.IOException);
            }
            catch (Exception)
            {
                return new FileSystemResult<bool>(false, FileSystemError.Unexpected);
            }
        }
        #endregion
    }
}
