/*
 * Gathers the per-device firmware results and the per-application results of one update check into
 * two lists.
 */
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;

namespace Norvirex.AppDevKit.UpdateCheck.Models
{
    public class UpdateCheckResult
    {
        #region Properties

        /// <summary>
        /// The results list of the update check for devices.
        /// </summary>
        public List<FirmwareUpdateInformation> FirmwareUpdateResultList { get; }

        /// <summary>
        /// The results list of the update check for applications.
        /// </summary>
        public List<ApplicationsUpdateInformation> ApplicationsUpdateResultList { get; }

        #endregion

        #region Init

        public UpdateCheckResult(
            IEnumerable<FirmwareUpdateInformation> firmwareUpdateResultList,
            IEnumerable<ApplicationsUpdateInformation> applicationsUpdateResultList)
        {
            // A null argument becomes an empty list, so neither property is ever null and callers
            // can iterate both without checks.
            FirmwareUpdateResultList = firmwareUpdateResultList?.ToList() ?? new List<FirmwareUpdateInformation>();
            ApplicationsUpdateResultList = applicationsUpdateResultList?.ToList() ?? new List<ApplicationsUpdateInformation>();
        }

        /// <summary>
        /// For checks that cover applications only: it passes null for firmware, which leaves
        /// FirmwareUpdateResultList empty.
        /// </summary>
        public UpdateCheckResult(IEnumerable<ApplicationsUpdateInformation> applicationsUpdateResultList)
            : this(null, applicationsUpdateResultList)
        {
        }

        #endregion
    }
}
