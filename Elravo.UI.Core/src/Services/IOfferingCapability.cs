/*
 * Contract gathering offering logic: choosing and checking CheckedOffering entries against device
 * models and statuses, building offering URLs and tokens, and handling the offering file. File
 * handling goes through Encrypt and Decrypt with a temp path, path getters for the file and
 * tokens, and a Mutex-based lock. Agreement settings are written through an
 * ApplicationSettingService. GetDisplayOffering and GetOfferingInfo both take lists of device
 * capabilities and offers, and GetOfferingInfo checks expiry unless told otherwise.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.Device;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IOfferingCapability
    {
        bool GetDisplayOffering(List<DeviceInfoCapability> offeringModels, List<CheckedOffering> m_allOffers);
        void GetOfferingInfo(List<DeviceInfoCapability> offeringModels, List<CheckedOffering> m_allOffers, bool needCheckExpired = true);
        bool IsSupportedModel(string modelName);
        void Encrypt(string filePath, string tempFilePath);
        void Decrypt(string filePath, string tempFilePath);
        string GetTempFilePath();
        string GetFilePath();
        string AccessTokenPath { get; }
        string RefreshTokenPath { get; }
        bool IsUserAgreeGetOffering();
        void SetOfferingNotificationSetting(ApplicationSettingService service, bool isAgreeReceiveOfferings, bool isGetFirstOffering, string from, bool isFromMonitor = false);
        /// <summary>
        /// Every flag after the list defaults to false, so callers pass only the flags they want
        /// turned on.
        /// </summary>
        void UpdateOfferingFile(List<CheckedOffering> updateOfferList, bool isShowTime = false, bool isUnRead = false, bool isSendLog = false, bool IsShow = false, bool isPopUp = false, bool isShowModel = false, bool isShowUrl = false, bool isShowList = false, bool isMerged = false);
        DeviceInfoCapability GetOfferingLogDeviceInfo();
        string GetOfferingUrlToken(DeviceInfoCapability deviceInfo);
        void GetSections(string filePath, List<string> m_SectionsArray);
        /// <summary>
        /// Besides the bool result, the ref checkSubscription parameter lets the implementation
        /// hand a second flag back to the caller.
        /// </summary>
        bool CheckOfferingCondition(KeyValuePair<DeviceInfoCapability, DeviceStatus> offeringDevice, CheckedOffering offer, ref bool checkSubscription);
        string GetOfferingURL(CheckedOffering offer, DeviceStatus deviceStatus, string token);
        bool IsSupplylowStatus(DeviceStatus status);
        List<CheckedOffering> ShowOfferingByStatus(List<CheckedOffering> offeringList, DeviceInfoCapability deviceInfo, DeviceStatus deviceStatus, bool isCheckLow = true);
        /// <summary>
        /// The Mutex returned here is the one OfferingFileUnLock takes, so callers pass the same
        /// object back when they finish with the file.
        /// </summary>
        System.Threading.Mutex OfferingFileLock();
        void OfferingFileUnLock(System.Threading.Mutex mutex);
        bool StatusMonitorOfferingReEncrypt(string sourcepath, string destpath);
        bool IsModeSupportedInOffering(string offeringmodel, string devicemodel);
        List<string> GetSKUValue(string modelName);
        string GetModelNameWithVendor(string modelName);
        bool CheckSubscription(CheckedOffering checkedOffering, DeviceStatus deviceStatus);
        bool CheckBrotherPlusStatus(CheckedOffering offer);
        bool IsTheSameModel(string firstModel, string secondModel);
        Task<bool> IsAvailableMyMessageAsync(bool update = false);
        string GetHashedSerialNumber(string serialNumber);
        bool IsAvailableInAppOffer();
        bool IsAutoOfferingAgreeCountry();
        void UpdateWasAgreeOfferingsBeforeUpdate(ApplicationSettingService service, bool result);
    }
}
