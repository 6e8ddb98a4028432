using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.UpdateCheck.Models.Devices
{
    /// <summary>
    /// Holds one device's identity and one update result per installed firmware version.
    /// </summary>
    public class FirmwareUpdateInformation
    {
        #region Properties

        /// <summary>
        /// The model name.
        /// </summary>
        public string ModelName { get; }

        /// <summary>
        /// C-TYPE
        /// </summary>
        public string CType { get; }

        /// <summary>
        /// Serial number.
        /// </summary>
        public string SerialNumber { get; }

        /// <summary>
        /// The common name of the  current firmware.
        /// </summary>
        public string Spec { get; }

        /// <summary>
        /// The update check results for the firmware.
        /// </summary>
        public List<KeyValuePair<FirmwareVersion, UpdateInformation>> UpdateCheckResults { get; }

        #endregion

        #region Init

        public FirmwareUpdateInformation(FirmwareInformation info,
            IEnumerable<KeyValuePair<FirmwareVersion, UpdateInformation>> updateCheckResults)
        {
            this.ModelName = info.ModelName;
            this.CType = info.CType;
            this.SerialNumber = info.SerialNumber;
            this.Spec = info.Spec;
            // The sequence is enumerated once into a new list; a null argument throws here.
            this.UpdateCheckResults = updateCheckResults.ToList();
        }

        /// <summary>
        /// Pairs every installed firmware version with a fresh, empty UpdateInformation, giving one
        /// entry per version before any check has run.
        /// </summary>
        public FirmwareUpdateInformation(FirmwareInformation info)
            : this(info, info.FirmVersions.Select(f =>
                new KeyValuePair<FirmwareVersion, UpdateInformation>(f, new UpdateInformation())))
        {
        }

        #endregion
    }
}
