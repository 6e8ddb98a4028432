/*
 * Pairs a firmware ID with its version string; both are read-only and set only by the constructor.
 */
namespace Norvirex.AppDevKit.UpdateCheck.Models.Devices
{
    public class FirmwareVersion
    {
        #region Properties

        /// <summary>
        /// Firmware ID
        /// </summary>
        public string FirmID {get;}

        /// <summary>
        /// Version of firmware.
        /// </summary>
        public string Version {get;}

        #endregion

        #region Init

        /// <summary>
        /// No validation is done, so arguments are stored as passed.
        /// </summary>
        public FirmwareVersion(string firmID, string firmVersion)
        {
            this.FirmID = firmID;
            this.Version = firmVersion;
        }

        #endregion
    }
}
