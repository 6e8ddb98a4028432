/*
 * Hosts one shared AppSettings message behind a gRPC Get/Set service and persists it as a protobuf
 * file. The constructor builds the file path and loads it once. Set copies two fields into the
 * shared message, runs the callback registered through Injector, then writes the file. Save and
 * Load take an optional stream, catch every exception and report the outcome as a bool. The
 * remaining methods read or clear single flags in memory and do not save them.
 */
using Elravo.Common.Descriptor.Application;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Elravo.UI.Grpc.PB;
using Elravo.UI.Core.Services;
using System;
using System.IO;
using System.Threading.Tasks;
using Grpc.Core;

using TaskService = System.Threading.Tasks.Task;

namespace Elravo.Notifier.Services.AppSetting
{
    public class AppSettingsService : Elravo.UI.Grpc.PB.AppSettingService.AppSettingServiceBase
    {
        public string SaveDataPath;
        /// <summary>
        /// Single shared instance: Get hands it out directly, while Set and Load change it in place
        /// rather than replacing it.
        /// </summary>
        private AppSettings _AppSettings = new AppSettings();
        private Action<AppSettings> _valuesetdelegate;

        public AppSettingsService()
        {
            // The file is stored as settingData.dat under the user's local application data
            // folder.
            this.SaveDataPath = System.IO.Path.Combine(
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                "settingData.dat");
            // The load result is ignored, so a missing file leaves the values of a new
            // AppSettings.
            this.Load();
        }

        /// <summary>
        /// Replaces any earlier callback, because only one is held.
        /// </summary>
        public void Injector(Action<AppSettings> valuesetdelegate)
        {
            this._valuesetdelegate = valuesetdelegate;
        }

        /// <summary>
        /// Get AppSettings.
        /// </summary>
        /// <param name="request">Empty.</param>
        /// <param name="context">Server call context.</param>
        /// <returns>AppSettings</returns>
        public override Task<AppSettings> Get(Empty request, ServerCallContext context)
        {
            return TaskService.Run(() => { return _AppSettings; });
        }

        /// <summary>
        /// Set AppSettings.
        /// </summary>
        /// <param name="request">AppSettings.</param>
        /// <param name="context">Server call context.</param>
        /// <returns>Result</returns>
        public override Task<Result> Set(AppSettings request, ServerCallContext context)
        {
            // Only these two fields are copied; IsInformationWindowDisplayed and any other field
            // keep their current values.
            this._AppSettings.Pollinginterval = request.Pollinginterval;
            this._AppSettings.OpenMenuTrigger = request.OpenMenuTrigger;
            // The callback receives the shared instance after the copy and before it is written to
            // disk.
            this._valuesetdelegate?.Invoke(this._AppSettings);
            // Save's result is ignored, so the reply is Accepted = true even when writing the file
            // fails.
            this.Save();
            return TaskService.Run(() => { return new Result() { Accepted = true }; });
        }

        #region for IPS

        /// <summary>
        /// AppSetting value conversion.
        /// </summary>
        /// <param name="TzAppSetting">TzAppSetting.</param>
        /// <returns>AppSetting</returns>
        public static AppSettings ConvertAppSettings(TzAppSettings TzAppSetting)
        {
            // Returns null unless a device is selected; otherwise only the two fields that Set
            // also copies are carried over.
            if (TzAppSetting.CurrentSelectedDevice != null)
            {
                return new AppSettings
                {
                    Pollinginterval = TzAppSetting.Pollinginterval,
                    OpenMenuTrigger = TzAppSetting.OpenMenuTrigger
                };
            }
            return null;
        }

        /// <summary>
        /// Save Setting.
        /// </summary>
        /// <returns>True if succeeded, false if failed.</returns>
        public bool Save(Stream stream = null)
        {
            try
            {
                // A stream passed in by the caller is also disposed by this using block, and
                // FileMode.Create truncates an existing file.
                using (stream = stream ?? File.Open(this.SaveDataPath, FileMode.Create, FileAccess.ReadWrite))
                {
                    this._AppSettings.WriteTo(stream);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Load Setting.
        /// </summary>
        /// <returns>True if succeeded, false if failed.</returns>
        public bool Load(Stream stream = null)
        {
            try
            {
                using (stream = stream ?? File.Open(this.SaveDataPath, FileMode.Open, FileAccess.Read))
                {
                    // MergeFrom adds onto the current values instead of replacing them, so fields
                    // absent from the file keep what they had.
                    this._AppSettings.MergeFrom(stream);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reset Information Dialog Displayed Flag.
        /// </summary>
        public void ResetInformationDialogDisplayedFlag()
        {
            // The change stays in memory and is written out only by the next Save.
            this._AppSettings.IsInformationWindowDisplayed = false;
        }

        /// <summary>
        /// To check if InformationDialog has been displayed. 
        /// </summary> 
        /// <returns>True if displayed false othewise.</returns>
        public bool IsInformationDialogDisplayed()
        {
            return this._AppSettings.IsInformationWindowDisplayed;
        }
        public void ResetOpenMenuTrigger()
        {
            this._AppSettings.OpenMenuTrigger = false;
        }
        #endregion
    }
}
