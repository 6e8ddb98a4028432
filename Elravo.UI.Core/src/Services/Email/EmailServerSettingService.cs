/*
 * Saves email server settings as a protobuf message in "es.dat" under the user application-data
 * directory, with the password encrypted, and reads them back. One semaphore makes load and save
 * take turns on that file. Outlook OAuth data is not in the file. It lives in ApplicationService's
 * cloud-setting list, where helpers find, convert, replace or append the OUTLOOK entry. Loading
 * joins the file's fields with the refresh token of that entry. Errors are logged through the
 * nested Log class and turn into default results or false instead of exceptions.
 */
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.ValueObjects;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using static Elravo.Common.Error.ElravoCoreErrorCode;

namespace Elravo.UI.Core.Services.Email {
    public static class EmailServerSettingService {

        #region Private Field

        /// <summary>
        /// With an initial and maximum count of 1, this works as an async lock. Only
        /// LoadEmailServerSetting and SaveEmailServerServerSetting take it; the Outlook helpers do
        /// not.
        /// </summary>
        private static readonly SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);
        private static readonly string SETTING_FILENAME = "es.dat";

        #region FileService
        private static IFileService _fileService;
        /// <summary>
        /// Resolved from the MvvmCross container on first access and cached in _fileService
        /// afterwards.
        /// </summary>
        private static IFileService FileService { get { return _fileService ?? (_fileService = Mvx.Resolve<IFileService>()); } }
        #endregion

        #endregion

        #region load/save

        public static async Task<EmailServerInfo> LoadEmailServerSetting() {
            // The finally block releases the semaphore on every path, including the early return
            // when the file is missing.
            await semaphore.WaitAsync().ConfigureAwait(false);
            try {
                // When no file exists yet, a default EmailServerInfo is returned without resolving
                // any encryption service.
                if (!SettingFileExists()) {
                    return new EmailServerInfo();
                }
                // The returned instance is discarded; the call is kept only for its effect before
                // Decrypt runs.
                Mvx.Resolve<ICloudSettingEncryptService>();    //  メアドのパスワード初期暗号化化に必要
                var encryption = RDI.Resolve<IEncryptionService>();
                using (Stream stream = GetSettingFileStream(FileOpenMode.Open)) {
                    var info = EmailServerSetting.ParseFrom(stream);
                    var ss = ApplicationService.Instance.GetCloudSetting();
                    
                    // The refresh token comes from the OUTLOOK cloud entry, not from the file, and
                    // is null when no such entry exists.
                    return new EmailServerInfo(info.Type, info.Address, info.Port,
                     info.UserName, encryption.Decrypt(info.Password.ToByteArray()),
                     info.ShouldUseAuth, info.ShouldUseCertificate,
                     ss.Find(x => x.Type == CloudServiceType.OUTLOOK)?.RefreshToken
                     );
                }
            }
            catch (Exception e) {
                // A failure in resolving, parsing or decrypting is logged here, and then the
                // method returns a default EmailServerInfo. Callers therefore get the same result
                // for a failed load as for a missing file.
                await Log.Exception(e, Common.Error.ElravoCoreErrorCode.CloudFileLoad);
            }
            finally {
                semaphore.Release();
            }
            return new EmailServerInfo();
        }

        /// <summary>
        /// Returns true only after the message is written. On an exception it logs with the same
        /// CloudFileLoad code that load uses and returns false.
        /// </summary>
        public static async Task<bool> SaveEmailServerServerSetting(EmailServerInfo info) {

            await semaphore.WaitAsync().ConfigureAwait(false);
            try {
                var encryption = RDI.Resolve<IEncryptionService>();
                Mvx.Resolve<ICloudSettingEncryptService>();    //  メアドのパスワード初期暗号化化に必要
                // The refresh token is not stored; on load it is taken from the cloud settings.
                EmailServerSetting esi = EmailServerSetting.CreateBuilder()
                    .SetType(info.Type)
                    .SetAddress(info.Address)
                    .SetPassword(ByteString.CopyFrom(encryption.Encrypt(info.Password)))
                    .SetUserName(info.UserName)
                    .SetPort(info.Port)
                    .SetShouldUseAuth(info.ShouldUseAuth)
                    .SetShouldUseCertificate(info.ShouldUseCertificate)
                    .Build();
                using (Stream stream = GetSettingFileStream(FileOpenMode.Create)) {
                    esi.WriteTo(stream);
                }
                return true;
            }
            catch (Exception e) {
                await Log.Exception(e, Common.Error.ElravoCoreErrorCode.CloudFileLoad);
            }
            finally {
                semaphore.Release();
            }
            return false;
        }

        private static bool SettingFileExists() {
            return FileService.FileExists(GetSettingFilePath());
        }

        private static Stream GetSettingFileStream(FileOpenMode openMode) {
            return FileService.GetFileStream(GetSettingFilePath(), openMode);
        }

        /// <summary>
        /// The path is rebuilt on each call: the data-store directory path joined with "es.dat".
        /// </summary>
        private static string GetSettingFilePath() {
            var dir = Mvx.Resolve<IDataStoreService>().GetUserApplicationDataDirectory();
            var fname = SETTING_FILENAME;
            return System.IO.Path.Combine(dir.Path, fname);
        }

        /// <summary>
        /// Returns the first OUTLOOK cloud entry as an OutLookServiceinfo, or an empty one when
        /// there is none.
        /// </summary>
        public static OutLookServiceinfo LoadOutlookServerInfo() {
            foreach (var cloudInfo in ApplicationService.Instance.GetCloudSetting()) {
                if (cloudInfo.Type == CloudServiceType.OUTLOOK) {
                    return ConvertToOutLookServiceinfo(cloudInfo);
                }
            }
            return new OutLookServiceinfo();
        }

        /// <summary>
        /// Email fields come from ApplicationService's copy, not from "es.dat", and the tokens come
        /// from the OUTLOOK cloud entry.
        /// </summary>
        public static EmailServerSettingInfo GetEmailServerSettingInfo() {
            EmailServerInfo emailsettinginfo = ApplicationService.Instance.GetEmailServerInfo();
            OutLookServiceinfo outlookcloudsetting = LoadOutlookServerInfo();
            return new EmailServerSettingInfo {
                Type = emailsettinginfo.Type,
                Address = emailsettinginfo.Address,
                Port = emailsettinginfo.Port,
                UserName = emailsettinginfo.UserName,
                Password = emailsettinginfo.Password,
                ShouldUseAuth = emailsettinginfo.ShouldUseAuth,
                ShouldUseCertificate = emailsettinginfo.ShouldUseCertificate,
                RefreshToken = outlookcloudsetting.RefreshToken,
                AccessToken = outlookcloudsetting.AccessToken
            };
        }

        public static CloudServiceInfo GetOutlookInfo() {
            // Like LoadOutlookServerInfo but returns the raw entry, or a new empty
            // CloudServiceInfo.
            return ApplicationService.Instance.GetCloudSetting().Find(x => x.Type == CloudServiceType.OUTLOOK) ?? new CloudServiceInfo();
        }

        public static OutLookServiceinfo ConvertToOutLookServiceinfo(CloudServiceInfo info) {
            return new OutLookServiceinfo(CloudServiceType.OUTLOOK, info.DisplayName, info.RefreshToken, info.AccessToken, info.IsSignIn);
        }

        public static async Task StoreCloudServiceInfos(OAuthResult outLookLoginResult) {
            // IsSignIn needs a display name and at least one token. For example, DisplayName "a"
            // with AccessToken empty and RefreshToken "r" gives true; an empty DisplayName gives
            // false.
            var info = new CloudServiceInfo {
                IsSignIn = !string.IsNullOrEmpty(outLookLoginResult.DisplayName) && (!string.IsNullOrEmpty(outLookLoginResult.AccessToken) || !string.IsNullOrEmpty(outLookLoginResult.RefreshToken)),
                AccessToken = outLookLoginResult.AccessToken,
                RefreshToken = outLookLoginResult.RefreshToken,
                DisplayName = outLookLoginResult.DisplayName,
                Type = CloudServiceType.OUTLOOK
            };
            var cloudInfoList = ApplicationService.Instance.GetCloudSetting();
            // The first OUTLOOK entry is replaced in place, or a new one is appended if none
            // exists. So each call leaves at most one more OUTLOOK entry than before.
            int index = cloudInfoList.FindIndex(x => x.Type == CloudServiceType.OUTLOOK);
            if (index >= 0) {
                cloudInfoList[index] = info;
            } else {
                cloudInfoList.Add(info);
            }
            // The whole list is saved, not only the Outlook entry. This runs outside the
            // semaphore.
            await ApplicationService.Instance.SaveCloudSetting(cloudInfoList).ConfigureAwait(false);
        }

        #endregion



        #region Log

        internal class Log {

            /// <summary>
            /// Wraps the exception in an ElravoCoreException carrying the given code (UIPanel by
            /// default). It is logged as an error event named "Exception" with the debug log type.
            /// </summary>
            public static async Task Exception(Exception e, Common.Error.ElravoCoreErrorCode errorCode = UIPanel) {
                var re = new Common.Error.ElravoErrorInfo(new ElravoCoreException(e, errorCode));
                await LogOutput.LogWriteAsync(LogOutput.Event.error, nameof(Exception), LogOutput.TypeDebug, re).ConfigureAwait(false);
            }
        }
        #endregion

    }
}
