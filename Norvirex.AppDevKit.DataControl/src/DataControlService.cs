using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.IO;

using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.DataControl
{
    /// <summary>
    /// Base class of DataControl service
    /// </summary>
    public abstract class DataControlService
    {
        private DeviceInfo _deviceInfo;
        /// <summary>
        /// Always holds a private copy made by the Credential setter, never the caller's instance.
        /// </summary>
        private DataControlCredential _credential;

        /// <summary>
        /// Obtains DataControl capabilities of implemented device
        /// </summary>
        /// <param name="capabilities">capabilities to obtain</param>
        /// <returns>service result</returns>
        public abstract DataControlServiceResult GetDataControlCapabilities(out DataControlCapabilities capabilities);

        /// <summary>
        /// Tries to begin Data Control session.
        /// </summary>
        /// <returns>result</returns>
        public abstract DataControlServiceResult BeginSession();

        /// <summary>
        /// Tries to end Data Control session.
        /// </summary>
        /// <returns>result</returns>
        public abstract DataControlServiceResult EndSession();

        /// <summary>
        /// Get received fax list from device.
        /// </summary>
        /// <param name="callback">called when done</param>
        /// <returns>task for this operation</returns>
        public abstract Task StartGetReceivedFaxList(GetReceivedFaxListCallback callback);

        /// <summary>
        /// Obtains fax image for specified fax.
        /// </summary>
        /// <param name="item">target fax</param>
        /// <param name="outputFolder">destination</param>
        /// <param name="fileType">output fax image type</param>
        /// <param name="callback">called when done</param>
        /// <returns>task for this operation</returns>
        public abstract Task StartGetFaxImage(FaxRxInfo item, DirectoryInfo outputFolder, FileType fileType, GetFaxImageCallback callback);

        /// <summary>
        /// Sets read/unread state of fax.
        /// </summary>
        /// <param name="targets">target fax</param>
        /// <param name="callback">called when done</param>
        /// <returns>task for this operation</returns>
        public abstract Task StartSetFaxReadState(List<FaxRxInfo> targets, SetFaxReadStateCallback callback);

        /// <summary>
        /// Obtains dial list from personal address book.
        /// </summary>
        /// <param name="bookType">target book</param>
        /// <param name="callback">called when done</param>
        /// <returns>task for this operation</returns>
        public abstract Task StartGetPersonalDialList(PhoneBookType bookType, GetPersonalDialListCallback callback);

        /// <summary>
        /// Obtains dial list from group address book.
        /// </summary>
        /// <param name="bookType">target book</param>
        /// <param name="callback">called when done</param>
        /// <returns>task for this operation</returns>
        public abstract Task StartGetGroupDialList(PhoneBookType bookType, GetGroupDialListCallback callback);

        /// <summary>
        /// Gets PBX symbol which can be used to indicate the beginning of an extension phone number.
        /// </summary>
        /// <returns>symbol</returns>
        public abstract string GetPbxSymbol();

        /// <summary>
        /// Gets pause symbol.
        /// </summary>
        /// <returns>symbol</returns>
        public abstract string GetPauseSymbol();

        /// <summary>
        /// Gets the max number of received faxes in the device.
        /// </summary>
        /// <returns>the max count</returns>
        public abstract int GetFaxMaxReceiveCount();

        /// <summary>
        /// Aborts all operations.
        /// </summary>
        public abstract void Abort();



        /// <summary>
        /// Credential for the target device.
        /// </summary>
        /// <remarks>Setting this property replaces login credential stored in this service instance with a copy of the given one.
        /// Setting null is ignored.
        /// </remarks>
        public virtual DataControlCredential Credential
        {
            get { return this._credential; }
            set
            {
                // Null is ignored, so once a credential is set it cannot be cleared through this
                // property.
                if (value != null)
                {
                    // Stores a copy so changes the caller makes to its object afterwards do not
                    // alter the login this service uses.
                    this._credential = new DataControlCredential(value);
                }
            }
        }



        /// <summary>
        /// base constructor 
        /// </summary>
        /// <param name="deviceInfo">target device</param>
        internal DataControlService(DeviceInfo deviceInfo)
        {
            // Stored as given; CreateService has already rejected null, so derived classes may
            // rely on it being set.
            this._deviceInfo = deviceInfo;
        }
    
        /// <summary>
        /// Creates a new DataControlService instance implemented in this ADK.
        /// </summary>
        /// <param name="deviceInfo">instance target device</param>
        /// <returns>DataControlService instance</returns>
        public static DataControlService CreateService(DeviceInfo deviceInfo)
        {
            if (deviceInfo == null)
            {
                // Throws ArgumentException rather than ArgumentNullException for a null device,
                // unlike RestoreService.
                throw new ArgumentException();
            }

            // Always returns the ADK core implementation; no other derived type is chosen here.
            return new DataControlServiceImplementADKCore(deviceInfo);
        }

        /// <summary>
        /// Restores a new DataControlService instance implemented in this ADK from transmitted capabilities.
        /// </summary>
        /// <param name="capabilities">capabilities which is gone through serialization </param>
        /// <returns>DataControlService instance</returns>
        public static DataControlService RestoreService(DataControlCapabilities capabilities)
        {
            if (capabilities == null)
            {
                // Capabilities obtained other than through RestoreCapabilities may have no
                // SerializedData, which RestoreServiceInternal receives as is.
                throw new ArgumentNullException();
            }

            return DataControlServiceImplementADKCore.RestoreServiceInternal(capabilities);
        }

        /// <summary>
        /// return if version same as required or later
        /// </summary>
        /// <param name="phoenixVersionStr">version string whose first part is the major version</param>
        /// <param name="targetMajorVersion">required major version</param>
        /// <returns>true if the major version is the required one or later</returns>
        protected static bool IsOrLaterPhoenixMajorVersion(string phoenixVersionStr, int targetMajorVersion)
        {
            // Only the part before the first dot is read; for example "3.10.2" gives 3, so a
            // target of 3 returns true and 4 returns false.
            string[] s = phoenixVersionStr.Split('.');
            // Split always returns at least one element, so an empty string reaches TryParse as ""
            // and fails there.
            if(s.Length < 1)
            {
                return false;
            }
            int resultVersion = 0;
            // A non-numeric major part such as "x.1" returns false instead of throwing.
            if (false == int.TryParse(s[0], out resultVersion))
            {
                return false;
            }
 
            return resultVersion >= targetMajorVersion;
        }
    }
}
