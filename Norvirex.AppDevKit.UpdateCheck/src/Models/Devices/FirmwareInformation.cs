/*
 * Describes one device by model name, C-type, serial number and spec, together with the firmware
 * versions installed on it. Every value is fixed at construction, and both constructors end with
 * FirmVersions as a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.UpdateCheck.Models.Devices
{
    public class FirmwareInformation
    {
        #region Properties

        /// <summary>
        /// The model name.
        /// </summary>
        public string ModelName {get;}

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
        /// The installed firmware list.
        /// </summary>
        public List<FirmwareVersion> FirmVersions { get; }

        #endregion

        #region Init

        public FirmwareInformation(string modelName, string cType, string serialNumber, string spec,
            IEnumerable<FirmwareVersion> firmVersions)
        {
            this.ModelName = modelName;
            this.CType = cType;
            this.SerialNumber = serialNumber;
            this.Spec = spec;
            // ToList copies the sequence into a new list, so later changes to the caller's
            // collection do not show here; a null sequence throws ArgumentNullException.
            this.FirmVersions = firmVersions.ToList();
        }

        public FirmwareInformation(string modelName, string cType, string serialNumber, string spec,
            FirmwareVersion firmVersion)
        {
            this.ModelName = modelName;
            this.CType = cType;
            this.SerialNumber = serialNumber;
            this.Spec = spec;
            // A single version becomes a one-element list, so consumers read FirmVersions the same
            // way whichever constructor was used.
            this.FirmVersions = new List<FirmwareVersion> {firmVersion};
        }

        #endregion
    }
}
