/*
 * Builds offering-related analytics entries and hands them to LogOutput for writing. Each public
 * Upload method picks a log id, usually records the user's current offering consent flags with the
 * operation log service, builds a dictionary through JalveVikUtil, and then writes it on a
 * thread-pool task that the caller does not await. The received, clicked, view, close and
 * conversion entries also force an upload once they are written. Migration and enrollment states
 * are added to some entries as "1" or "0" strings.
 */
using Elravo.Common;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Log
{
    public static class OfferingLogInformation
    {
        /// <summary>
        /// Public screen and source names for other code to use. Agree and Disagree stay private
        /// because only the settings log chooses between them.
        /// </summary>
        public static readonly string HomeScreen = "home";
        public static readonly string ListScreen = "list";
        public static readonly string PopupScreen = "popup";
        private static readonly string Agree = "agree";
        private static readonly string Disagree = "disagree";
        public static readonly string Eula = "eula";
        public static readonly string Initial = "initial";
        public static readonly string Offeringlist = "offeringlist";
        public static readonly string Settings = "settings";

        /// <summary>
        /// Records the consent flags before building a "user_login" active-user entry. It writes
        /// that entry without forcing an upload.
        /// </summary>
        public static void UploadActiveUserLogIfNeeded(DeviceInfoCapability capability, string setupFromValue)
        {
            SetOfferingUserStatusLog(capability);

            var log = JalveVikUtil.CreateActiveUserDictionary(capability, "user_login", setupFromValue);
            Task.Run(async () =>
            {
                await LogOutput.LogWriteAsync(log);
            });
        }

        /// <summary>
        /// isAgree picks the "agree" or "disagree" value. Unlike the other methods, no consent
        /// status is recorded first.
        /// </summary>
        public static void UploadOfferingSettingsLogIfNeeded(DeviceInfoCapability capability, bool isAgree, string from)
        {
            var log = JalveVikUtil.CreateOfferingSettingDictionary(
                capability,
                isAgree ? Agree : Disagree,
                from);

            Task.Run(async () =>
            {
                await LogOutput.LogWriteAsync(log);
            });
        }

        /// <summary>
        /// Shares its steps with the clicked, view, close and conversion methods: pick the id,
        /// record the status, build the entry, then write and upload it in the background.
        /// </summary>
        public static void UploadOfferingReceivedLogIfNeeded(DeviceInfoCapability capability, string pOfferId, string monthlyAvgCnt, string totalUpTime, string pIntentId)
        {
            var logId = GetLogId(pOfferId, pIntentId);

            SetOfferingUserStatusLog(capability);

            var log = JalveVikUtil.CreateOfferingReceivedDictionary(
                capability,
                logId,
                monthlyAvgCnt, totalUpTime,
                GetIsMigrationString(), GetStatusString());

            // Both calls are awaited in order inside the task, so the upload is forced only after
            // the write completes. The caller has already returned by then.
            Task.Run(async () =>
            {
                await LogOutput.LogWriteAsync(log);
                await LogOutput.LogForceUpload();
            });
        }

        /// <summary>
        /// errorcode defaults to null and is passed to the dictionary builder unchanged.
        /// </summary>
        public static void UploadOfferingClickedLogIfNeeded(DeviceInfoCapability capability, string pOfferId, string pOpenFrom, string monthlyAvgCnt, string totalUpTime, string pIntentId, string errorcode = null)
        {
            var logId = GetLogId(pOfferId, pIntentId);

            SetOfferingUserStatusLog(capability);

            var log = JalveVikUtil.CreateOfferingClickedDictionary(
                capability,
                logId,
                pOpenFrom,
                monthlyAvgCnt, totalUpTime,
                GetIsMigrationString(), GetStatusString(),
                errorcode);

            Task.Run(async () =>
            {
                await LogOutput.LogWriteAsync(log);
                await LogOutput.LogForceUpload();
            });
        }

        /// <summary>
        /// Creates a fresh ApplicationSettingService on each call and reads its stored notification
        /// setting. It then passes three consent flags, each wrapped as a non-null bool?, to the
        /// operation log service resolved from the MvvmCross container.
        /// </summary>
        private static void SetOfferingUserStatusLog(DeviceInfoCapability capability)
        {
            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            var blackPlusSetting = settingService.AppSetting.NotificationSetting;

            Mvx.Resolve<IOperationLogInformationManagementService>()
                .SetOfferingStatus(capability,
                new bool?(blackPlusSetting.IsAgreeReceiveOfferings),
                new bool?(blackPlusSetting.IsReceiveSupplyInformation),
                new bool?(blackPlusSetting.IsReceiveServiceInformation));
        }

        public static void UploadOfferingViewLogIfNeeded(DeviceInfoCapability capability, string pOfferId, string pOpenFrom, string pIntentId)
        {
            var logId = GetLogId(pOfferId, pIntentId);

            SetOfferingUserStatusLog(capability);

            var log = JalveVikUtil.CreateOfferingViewDictionary(
                    capability,
                    logId,
                    pOpenFrom);

            Task.Run(async () =>
            {
                await LogOutput.LogWriteAsync(log);
                await LogOutput.LogForceUpload();
            });
        }

        public static void UploadOfferingCloseLogIfNeeded(DeviceInfoCapability capability, string pOfferId, string pOpenFrom, string pIntentId)
        {
            var logId = GetLogId(pOfferId, pIntentId);

            SetOfferingUserStatusLog(capability);

            var log = JalveVikUtil.CreateOfferingCloseDictionary(
                    capability,
                    logId,
                    pOpenFrom);

            Task.Run(async () =>
            {
                await LogOutput.LogWriteAsync(log);
                await LogOutput.LogForceUpload();
            });
        }

        public static void UploadOfferingConversionLogIfNeeded(DeviceInfoCapability capability, string pOfferId, string pIntentId)
        {
            var logId = GetLogId(pOfferId, pIntentId);

            SetOfferingUserStatusLog(capability);

            // The conversion entry carries the migration and status strings but no open-from
            // value.
            var log = JalveVikUtil.CreateOfferingConversionDictionary(
                    capability,
                    logId,
                    GetIsMigrationString(), GetStatusString());

            Task.Run(async () =>
            {
                await LogOutput.LogWriteAsync(log);
                await LogOutput.LogForceUpload();
            });
        }

        /// <summary>
        /// A non-empty intent id takes priority. For example, ("offer1", "intentA") gives
        /// "intentA", while ("offer1", "") or ("offer1", null) gives "offer1". If both are null,
        /// the result is null.
        /// </summary>
        private static string GetLogId(string offeringId, string intentId)
        {
            if (!string.IsNullOrEmpty(intentId))
            {
                return intentId;
            }
            return offeringId;
        }

        private static string GetIsMigrationString()
        {
            bool isMigration = false;
            // Reads the settings through a new service instance, so each call sees the current
            // stored value.
            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());

            // A null WasAgreeOfferingsBeforeUpdate counts as false, so both null and false give
            // "0".
            if (settingService.AppSetting.WasAgreeOfferingsBeforeUpdate.GetValueOrDefault())
            {
                isMigration = true;
            }

            if (isMigration)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Returns "1" only when the user is enrolled according to
        /// UserAuthenticationService.Instance.IsEnrollBPlus, and "0" otherwise.
        /// </summary>
        private static string GetStatusString()
        {
            if (!UserAuthenticationService.Instance.IsEnrollBPlus)
            {
                return "0";
            }
            return "1";
        }
    }
}
